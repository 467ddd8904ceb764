/*
 * Holds one upstream boundary series, one downstream boundary series, a resizable array of
 * tributary series and a resizable array of NGS records, and moves them between text lines,
 * formula-driven refreshes and a DataTable. Each stream's ToStringed and ParseStart events are
 * routed to handlers here, which look up a River through the GetRivered event. DefaultParse,
 * RefreshData and both handlers call GetRiver, so a handler that supplies a River must be attached
 * first. Parse reads the same order ToString writes: tributaries, NGS records, upstream, then
 * downstream.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace FLDWAV.Data
{
    internal class StreamSet : IStreamSet, DRARODOR.Data.IDataObject
    {
        /// <summary>
        /// Builds streamCount tributaries, one NGS record and the two boundaries, each series
        /// holding count values. Every tributary and both boundaries get the same ToStringed and
        /// ParseStart handlers, so all of them use the river's lead-in settings.
        /// </summary>
        public StreamSet(int streamCount, int count)
        {
            streams = new Stream[streamCount];

            for (int i = 0; i < streams.Length; i++)
            {
                streams[i] = new Stream(count);
                streams[i].ToStringed += streams_ToStringed;
                streams[i].ParseStart += stream_ParseStart;
            }

            ngses = new NGS[1];

            for (int i = 0; i < ngses.Length; i++)
            {
                ngses[i] = new NGS();
            }

            upStream = new UpStream(count);
            upStream.ToStringed += streams_ToStringed;
            upStream.ParseStart += stream_ParseStart;

            downStream = new DownStream(count);
            downStream.ToStringed += streams_ToStringed;
            downStream.ParseStart += stream_ParseStart;



        }

        /// <summary>
        /// Declared as PrimitiveStream, but every element is created as Stream, which is why each
        /// loop casts items to Stream.
        /// </summary>
        private PrimitiveStream[] streams;

        /// <summary>
        /// Created as UpStream; DefaultParse casts back to UpStream to set MinValue.
        /// </summary>
        private PrimitiveStream upStream;

        private DownStream downStream;

        private NGS[] ngses;


        public event EventHandler<RiverArgs> GetRivered;


        /// <summary>
        /// Column order must match the positional indices in DataSource: 0 date, 1 upstream, 2
        /// downstream, then one column per tributary from 3. The date column has the default string
        /// type. DataTable throws DuplicateNameException if two streams share a name.
        /// </summary>
        public DataTable CreateDataTableSchema()
        {
            DataTable finalTable = new DataTable("수문자료");

            finalTable.Columns.Add("날짜");

            finalTable.Columns.Add(this.upStream.Name, typeof(double));

            finalTable.Columns.Add("하류단\r\n" + downStream.Name, typeof(double));

            Stream stream;

            foreach (PrimitiveStream item in streams)
            {
                stream = (Stream)item;

                finalTable.Columns.Add(stream.Name, typeof(double));
            }

            return finalTable;
        }

        /// <summary>
        /// Upstream and tributaries are reset from their own formula collections first. The
        /// downstream is reset from river settings instead. If no River is supplied, the exception
        /// comes after the other series are already refreshed.
        /// </summary>
        public void RefreshData()
        {
            this.upStream.Express.Reset(this.upStream.FormularCollection);
            this.upStream.RefreshData();

            Stream stream;

            foreach (PrimitiveStream item in streams)
            {
                stream = (Stream)item;

                stream.Express.Reset(stream.FormularCollection);
                stream.RefreshData();
            }

            River river = GetRiver();

            downStream.Express.Reset(
                river.ParentFileCode
                , downStream.GetExpressName()
                , downStream.DownStreamType
                , river.Start
                , river.ReadDataCount
                , river.TimeUnit);

            downStream.RefreshData();

        }

        /// <summary>
        /// Reads the section-marked format. Each data row sits four lines below its marker, and the
        /// formula line follows the data row. Any exception is traced and swallowed, so values
        /// assigned before the failing line stay changed and later sections keep their old values.
        /// </summary>
        public void DefaultParse(string[] lines)
        {
            //해석해서 값과 수식을 만든다.
            try
            {
                int index = IO.LineHelper.GetLineIndex(lines, "#상류단");
                index = index + 4;
                string[] words = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                this.upStream.Name = words[0];
                this.upStream.WaterLevel = double.Parse(words[1]);
                this.upStream.Flux = double.Parse(words[2]);

                // The fourth column is optional and only applies to the upstream minimum.
                if (words.Length > 3)
                {
                    ((UpStream)(this.upStream)).MinValue = double.Parse(words[3]);
                }

                // If no River is supplied, the exception jumps to the catch and skips the formula
                // and all later sections.
                River river = GetRiver();

                string rowFormular = lines[index + 1].Trim();
                this.upStream.FormularCollection.Parse(rowFormular);
                this.upStream.Express = new Express(river.ParentFileCode, this.upStream.FormularCollection);

                index = IO.LineHelper.GetLineIndex(lines, "#지천");
                words = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // The last word of the tributary marker line is the tributary count. Resizing
                // happens before the loop, so the loop covers the new count. For example, a count
                // of 3 reads data/formula pairs at marker+4 through marker+9.
                this.StreamCount = int.Parse(words[words.Length - 1]);

                index = index + 4;

                Stream stream;

                foreach (PrimitiveStream item in streams)
                {
                    stream = (Stream)item;

                    words = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    stream.Number = int.Parse(words[0]);
                    stream.Name = words[1];
                    stream.WaterLevel = double.Parse(words[2]);
                    stream.Flux = double.Parse(words[3]);

                    // Each tributary uses two consecutive lines, data then formula, so index
                    // advances twice per stream.
                    index++;

                    rowFormular = lines[index].Trim();
                    stream.FormularCollection.Parse(rowFormular);
                    stream.Express = new Express(river.ParentFileCode, stream.FormularCollection);

                    index++;
                }

                index = IO.LineHelper.GetLineIndex(lines, "#하류단");
                index = index + 4;
                words = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                this.downStream.Name = words[0];
                this.downStream.WaterLevel = double.Parse(words[1]);
                this.downStream.Flux = double.Parse(words[2]);
                // The fourth word must exactly match a DownStreamType member name. Otherwise
                // Enum.Parse throws and parsing stops here.
                this.downStream.DownStreamType = (DownStreamType)Enum.Parse(typeof(DownStreamType), words[3]);

                // A missing fifth word (IndexOutOfRangeException) or a non-numeric one both fall
                // back to an offset of 0.
                try
                {
                    this.downStream.WaterLeveloffset = double.Parse(words[4]);
                }
                catch
                {
                    this.downStream.WaterLeveloffset = 0;
                }

                this.downStream.ParentSectionCount = river.GetParentSectionCount();
                this.downStream.ParentFileCode = river.ParentFileCode;

                // The express key is the station name, except for FldwavResult, which uses the
                // downstream's current SectionNumber as text.
                string secOrName = this.downStream.Name;
                if (this.downStream.DownStreamType == DownStreamType.FldwavResult)
                {
                    secOrName = this.downStream.SectionNumber.ToString();
                }

                this.downStream.Express = new DownExpress(
                    river.ParentFileCode
                    , secOrName
                    , downStream.DownStreamType
                    , river.Start
                    , river.ReadDataCount
                    , river.TimeUnit);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace, "StreamSet - DefaultParse");
            }
        }

        /// <summary>
        /// Reads the sequential format using a shared index that each Parse call advances. It fills
        /// only the existing number of tributaries and NGS records and does not resize them. Unlike
        /// DefaultParse, it lets exceptions propagate.
        /// </summary>
        public void Parse(string[] lines)
        {
            int index = 0;

            Stream stream;

            foreach (PrimitiveStream item in streams)
            {
                stream = (Stream)item;

                stream.Parse(lines, ref index);
            }

            // Jumps to the first line containing the NGS marker, regardless of where the
            // tributaries stopped.
            index = IO.LineHelper.GetLineIndex(lines, "NGS");

            foreach (NGS item in ngses)
            {
                item.Parse(lines, ref index);
            }

            this.upStream.Parse(lines, ref index);

            this.downStream.Parse(lines, ref index);
        }

        /// <summary>
        /// The write order here must stay in step with the read order in Parse.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            Stream stream;

            foreach (PrimitiveStream item in streams)
            {
                stream = (Stream)item;

                builder.Append(stream.ToString());
            }

            foreach (NGS item in ngses)
            {
                builder.Append(item.ToString());
            }

            builder.Append(this.upStream.ToString());

            builder.Append(this.downStream.ToString());

            return builder.ToString();
        }

        /// <summary>
        /// Does nothing when no handler is attached, which leaves RiverArgs.River null.
        /// </summary>
        protected virtual void OnGetRiver(RiverArgs e)
        {
            if (GetRivered != null)
            {
                GetRivered(this, e);
            }
        }

        /// <summary>
        /// The same args object goes to every handler, so the last handler to set River wins. A
        /// null River becomes a NullReferenceException whose message says to connect GetRivered.
        /// </summary>
        protected River GetRiver()
        {
            RiverArgs args = new RiverArgs();

            OnGetRiver(args);

            if (args.River == null)
            {
                throw new NullReferenceException("수계가 지정되지 않았습니다. \nStreamSet의 GetRivered 이벤트를 연결 해서 수계의 참조를 전달 하십시오.");
            }

            return args.River;
        }

        /// <summary>
        /// Writes river.PreTime lead-in values ahead of a stream's data. It holds preValue for
        /// FirstTime steps, ramps linearly over SecondTime steps, then repeats stream[0]. The
        /// downstream starts from its water level, every other stream from its flux. When PreTime
        /// is 0, nothing is written.
        /// </summary>
        private void streams_ToStringed(object sender, ToStringArgs e)
        {
            BaseStream stream = sender as BaseStream;

            River river = GetRiver();

            if (river.PreTime != 0)
            {
                double preValue = (stream is DownStream) ? stream.WaterLevel : stream.Flux;
                // Example: preValue 10, stream[0] 20, FirstTime 2, SecondTime 5 and PreTime 10
                // give a step of 2 and output 10,10,10,12,14,16,18,20,20,20. The ramp starts at
                // preValue and stops one step short of stream[0]. With SecondTime 0, the ramp
                // branch is never reached.
                double increaseValue = (stream[0] - preValue) / river.SecondTime;

                for (int i = 0; i < river.PreTime; i++)
                {
                    double nextValue = 0;

                    if (river.FirstTime > i)
                    {
                        nextValue = preValue;
                    }
                    else if (river.FirstTime + river.SecondTime > i)
                    {
                        nextValue = preValue + increaseValue * (i - river.FirstTime);
                    }
                    else
                    {
                        nextValue = stream[0];
                    }

                    // Each value is formatted with two decimals and right-aligned to
                    // River.PAD_VALUE. River.IsNewLineInsert decides where lines break.
                    e.StringBuilder.Append(nextValue.ToString("0.00").PadLeft(River.PAD_VALUE));

                    if (River.IsNewLineInsert(i))
                    {
                        e.StringBuilder.AppendLine();
                    }
                }

                // Whether a trailing line break follows depends on the total count, handled by
                // River.IsLastNewLineInsert.
                if (River.IsLastNewLineInsert(river.PreTime))
                {
                    e.StringBuilder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Tells a parsing stream how many lead-in values the river defines.
        /// </summary>
        private void stream_ParseStart(object sender, ParseArgs e)
        {
            River river = GetRiver();

            e.PreCount = river.PreTime;
        }



        /// <summary>
        /// Returns the live object, not a copy.
        /// </summary>
        public IPrimitiveStream UpStream
        {
            get { return upStream; }
        }

        public IDownStream DownStream
        {
            get { return downStream; }
        }

        /// <summary>
        /// Returns the current array itself. Changing StreamCount replaces it through Array.Resize,
        /// so a reference taken earlier no longer reflects the set.
        /// </summary>
        public IPrimitiveStream[] Streams
        {
            get { return streams; }
        }


        /// <summary>
        /// Write-only property. The early exit compares only the upstream count, so series whose
        /// counts already differ from the upstream are left unchanged when the upstream already
        /// matches.
        /// </summary>
        public int Count
        {
            set
            {
                if (this.upStream.Count == value) return;

                this.upStream.Count = value;
                this.downStream.Count = value;

                Stream stream;

                foreach (PrimitiveStream item in streams)
                {
                    stream = (Stream)item;

                    stream.Count = value;
                }
            }
        }

        /// <summary>
        /// Shrinking drops tributaries from the end. Growing keeps existing ones and fills new
        /// slots with Streams sized to the upstream count and wired to the same handlers. A
        /// negative value makes Array.Resize throw.
        /// </summary>
        private int StreamCount
        {
            set
            {
                if (streams.Length == value)
                {
                    return;
                }

                Array.Resize<PrimitiveStream>(ref streams, value);

                for (int i = 0; i < streams.Length; i++)
                {
                    if (streams[i] == null)
                    {
                        streams[i] = new Stream(this.upStream.Count);
                        streams[i].ToStringed += streams_ToStringed;
                        streams[i].ParseStart += stream_ParseStart;
                    }
                }
            }
        }

        /// <summary>
        /// The null guard returns 0, although the constructor always assigns an array.
        /// </summary>
        public int InnerStreamCount
        {
            get
            {
                if (streams == null)
                {
                    return 0;
                }

                return streams.Length;
            }
        }

        /// <summary>
        /// Resizing follows the same pattern as StreamCount: kept records stay and new slots get
        /// fresh NGS instances.
        /// </summary>
        public int NgsCount
        {
            get
            {
                return this.ngses.Length;
            }
            set
            {
                if (this.NgsCount == value)
                {
                    return;
                }

                Array.Resize<NGS>(ref ngses, value);

                for (int i = 0; i < ngses.Length; i++)
                {
                    if (ngses[i] == null)
                    {
                        ngses[i] = new NGS();
                    }
                }

            }
        }

        internal NGS[] Ngses
        {
            get { return ngses; }
        }
        #region IDataObject 멤버

        /// <summary>
        /// Builds one row per upstream index, and the downstream and tributaries are read at the
        /// same index. The date column is never filled and stays DBNull.
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                DataTable table = this.CreateDataTableSchema();

                for (int i = 0; i < this.upStream.Count; i++)
                {
                    DataRow row = table.NewRow();
                    row[1] = this.upStream[i];
                    row[2] = this.downStream[i];

                    for (int j = 0; j < streams.Length; j++)
                    {
                        PrimitiveStream stream = streams[j];
                        row[j + 3] = stream[i];
                    }

                    table.Rows.Add(row);
                }

                return table;
            }
            set
            {
                for (int i = 0; i < value.Rows.Count; i++)
                {
                    DataRow r = value.Rows[i];

                    this.upStream[i] = Convert.ToDouble(r[1]);
                    this.downStream[i] = Convert.ToDouble(r[2]);

                    for (int j = 0; j < streams.Length; j++)
                    {
                        PrimitiveStream stream = streams[j];
                        stream[i] = Convert.ToDouble(r[j + 3]);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Carrier passed through GetRivered. A handler must assign River, or GetRiver throws.
    /// </summary>
    internal class RiverArgs : EventArgs
    {
        public RiverArgs()
            : base()
        { }

        private River river;
        public River River
        {
            get { return river; }
            set { river = value; }
        }
    }

    public enum BasinType
    {
        Channel,
        SmallBasin
    }

    public delegate TReturn ConvertDelegate<TReturn, TParam>(TParam value);

    internal interface ICondition
    {
        string Name { get; }
        object Value { get; set; }
    }

    /// <summary>
    /// DefaultParse matches these names exactly with Enum.Parse. FldwavResult switches the
    /// downstream express key from the station name to the section number.
    /// </summary>
    public enum DownStreamType
    {
        Forecast,
        ForecastReal,
        FldwavResult ,
        CosfimResult
    }

    public enum FluxType
    {
        In, Out
    }

    public enum FormularSign
    {
        Plus, Minus
    }

    public interface IDownStream : IStream, DRARODOR.Data.IDataObject
    {
        DownStreamType DownStreamType { get; set; }
        int ParentSectionCount { get; set; }
        string ParentFileCode { get; set; }
        int SectionNumber { get; set; }
        string LastWLSTNName { get; set; }
        double WaterLeveloffset { get; set; }
    }

    internal interface IExpress
    {
        DRARODOR.COSFIM.DataRow Calculation();
        void Reset(params object[] array);
    }

    public interface IKRCHT
    {
        IKRCHTData this[int index] { get; }
        IKRCHTData this[string name] { get; }
        int Count { get; set; }

    }

    public interface IKRCHTData
    {
        string Name { get; set; }
        KRCHTState State { get; set; }
        int LAD { get; set; }
        int HDD { get; set; }
        double CLL { get; set; }
        double CDOD { get; set; }
        int QTD { get; set; }
        int ICHAN { get; set; }
        int ICG { get; set; }
        double HSPD { get; set; }
        double SPL { get; set; }
        double CSD { get; set; }
        double HGTD { get; set; }
        double CGD { get; set; }
        void Parse(string[] lines, ref int index);
    }

    public interface IModelSection : ISection, DRARODOR.Data.IDataObject
    {
        double Elm { get; set; }
        double Flux { get; set; }
        double[] BSS { get; set; }
    }

    public interface INCM
    {
        double[] CM { get; }
        double[] YQCM { get; }
        int Count { get; set; }
    }

    public interface INCMSet
    {
        int Count { get; set; }
        int NCMCount { get; set; }
        NCMType Type { get; set; }
        int[] Numbers { get; }
        INCM[] Ncms { get; }
    }

    public interface IPrimitiveStream : IStream, DRARODOR.Data.IDataObject
    {
        FormularCollection FormularCollection { get; }
    }

    public interface IRealSection : ISection, DRARODOR.Data.IDataObject
    {
        double PlanWL { get; set; }
        double MaximumLeft { get; }
        double MaximumRight { get; }

        void CalcValue();
    }

    public interface ISection : DRARODOR.Data.IDataObject
    {
        string Name { get; set; }
        double[] HS { get; set; }
        double[] BS { get; set; }
        int Count { get; set; }
        double MinimumBottom { get;}
    }

    public interface ISectionSet<TSection> where TSection : ISection
    {
        int Count { get; set; }
        int ArrayCount { get; set; }
        TSection this[int index] { get; }
    }

    public interface IStream : DRARODOR.Data.IDataObject
    {
        string Name { get; set; }
        int Number { get; set; }
        double WaterLevel { get; set; }
        double Flux { get; set; }
        int Count { get; set; }
        double this[int index] { get; set; }
    }

    public interface IStreamSet : DRARODOR.Data.IDataObject
    {
        IPrimitiveStream UpStream { get; }
        IDownStream DownStream { get; }
        IPrimitiveStream[] Streams { get; }
        /// <summary> 지류수 개수 </summary>
        int InnerStreamCount { get; }
        DataTable DataSource { get; set; }
    }

    public interface IUpStream : IPrimitiveStream, IStream, DRARODOR.Data.IDataObject
    {
        double MinValue { get; set; }
    }

    public enum KRCHTState
    {
        None = 0,
        Open = 29,
        Close = 24
    }

    public enum NCMType
    {
        None, WaterLevel, Flux
    }
}
