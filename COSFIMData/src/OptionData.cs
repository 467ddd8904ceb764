/*
 * Holds the run options for one river simulation and converts them to and from a line-based text
 * layout. Parse walks the lines with one shared index in a fixed order: a header with the run
 * type, the start and end times and the effect flags, then the unity flag, the Parameter rows, the
 * start minute, the current time, the RDS flag, the hour and time-unit values, the base flow, the
 * forecast rainfall and the discharge pattern. After that it searches ahead for optional marked
 * sections. Parse writes into Parent's times and flags as well as into this object's own fields.
 * ToString writes the same order back and emits each optional section only when it holds data.
 * Clone builds a new instance through the constructor, while CopyTo rebinds fields to another
 * instance's objects by reference.
 */
using System;
using System.IO;
using System.Text;

namespace COSFIM.Data
{
    /// <summary>
    /// 옵션 정보, 강우량 정보, 예보 날씨 정보
    /// </summary>
    public class OptionData : BaseOptionData
    {
        #region Constructor
        /// <summary>
        /// Replaced by a new collection on every Parse, and taken by reference in CopyTo.
        /// </summary>
        ForecastRainfallCollection forecastRainfall;
        DischargePatternData dischargePatternObj;
        OuterrelData outerrel;
        bool isOuterrel;
        /// <summary>
        /// One Y/N flag per effect column in the header record. Its length fixes how many header
        /// columns Parse reads as flags before the description.
        /// </summary>
        bool[] isEffect;
        bool isDSS;
        double dssRate;
        int dssCount;
        /// <summary>
        /// Stays null when lava is off, and the IsLava property tests exactly that null.
        /// </summary>
        LavaCollecion lavaCollection;
        public OptionData(River parent, int middleAreaCount, int smallBasicCount,
            int channelCount, string fileCode, bool isLava, double lavaHeight, int effectCount)
            : base(parent, middleAreaCount, smallBasicCount, channelCount, fileCode)
        {
            if (isLava)
            {
                lavaCollection = new LavaCollecion(lavaHeight);
            }
            dischargePatternObj = new DischargePatternData(this);
            forecastRainfall = new ForecastRainfallCollection(CurrentTime);
            // A zero count still gives a one-element array, so Parse always reads at least one
            // flag from cols[4].
            if (effectCount != 0)
            {
                isEffect = new bool[effectCount];
            }
            else
                isEffect = new bool[1];

            outerrel = new OuterrelData(FileCode);
        }

        #endregion

        public override BaseOptionData Clone()
        {
            OptionData data = null;
            // IsLava guards the lookup of element 0; when lava is off the height is not used,
            // because the constructor skips the collection.
            double height = IsLava ? lavaCollection[0].Height : 0.0;
            data = new OptionData(Parent, Parameter.Length - 1, SmallBasinCount, ChannelCount, FileCode, IsLava, height, isEffect.Length);
            data.Name = Name;
            data.Period = Period;
            data.WaterSystemCode = WaterSystemCode;
            // Assigns the array reference, so the clone and this object share one flag array and a
            // change to a flag through either shows in both. The array the constructor allocated
            // is discarded.
            data.isEffect = isEffect;

            data.isDSS = isDSS;
            data.dssCount = dssCount;
            data.dssRate = dssRate;

            data.OuterInData = OuterInData.Clone();
            data.IsOuterIn = IsOuterIn;

            // OuterInData and outerrel are copied through their own Clone methods, but ESPList
            // below is shared by reference.
            data.outerrel = outerrel.Clone();
            data.isOuterrel = isOuterrel;

            data.ESPList = ESPList;

            return data;
        }

        public override void CopyTo(BaseOptionData srcData)
        {
            // The as cast yields null for any other BaseOptionData type, and the next line then
            // throws a NullReferenceException.
            OptionData option = srcData as OptionData;


            Parameter = option.Parameter;
            Description = option.Description;
            BaseFlow = option.BaseFlow;
            Fsa = option.Fsa;


            forecastRainfall = option.forecastRainfall;

            // The discharge pattern object is shared with the source. SetOptionData points it back
            // at this instance, so after the call its owner is this object, not the source.
            dischargePatternObj = option.dischargePatternObj;
            dischargePatternObj.SetOptionData(this);

            isDSS = option.isDSS;
            dssCount = option.dssCount;
            dssRate = option.dssRate;
            FluxCorrection = option.FluxCorrection;
            lavaCollection = option.lavaCollection;

            OuterInData = option.OuterInData;
            outerrel = option.outerrel;
            IsOuterIn = option.IsOuterIn;
            isOuterrel = option.isOuterrel;
            ESPList = option.ESPList;
        }

        internal override void ReLoad(params object[] objs)
        {
            // objs must follow the constructor's parameter order: middle-area count, small-basin
            // count, channel count, file code, lava flag, lava height, effect count. Each value
            // goes through Convert, so strings and boxed numbers are both accepted.
            OptionData temp = new OptionData(Parent, Convert.ToInt32(objs[0]), Convert.ToInt32(objs[1]),
                Convert.ToInt32(objs[2]), objs[3].ToString(), Convert.ToBoolean(objs[4]), Convert.ToDouble(objs[5]), Convert.ToInt32(objs[6]));

            ReLoad(temp);
            // Array.Resize keeps the existing flags up to the new length. Extra slots are false,
            // and dropped slots are lost. For example, three flags resized to five gives the old
            // three plus two false values.
            Array.Resize(ref isEffect, temp.isEffect.Length);
            
        }

        #region Member
        /// <summary>
        /// 예보 강우량 정보
        /// </summary>
        public ForecastRainfallCollection ForecastRainfall
        {
            get { return forecastRainfall; }
        }
        /// <summary>
        /// 방류 방식
        /// </summary>
        public DischargePatternData DischargePatternObj
        {
            get { return dischargePatternObj; }
            set { dischargePatternObj = value; }
        }
        public OuterrelData OuterrelData
        {
            get { return outerrel; }
            set { outerrel = value; }
        }

        public bool IsOuterrel
        {
            get { return isOuterrel; }
            set { isOuterrel = value; }
        }


        public bool[] IsEffect
        {
            get { return isEffect; }
            set { isEffect = value; }
        }

        public bool IsLava
        {
            get { return (lavaCollection != null); }
        }

        public bool IsDSS
        {
            get { return isDSS; }
            set { isDSS = value; }
        }
        

        public int DSSCount
        {
            get { return dssCount; }
            set { dssCount = value; }
        }


        public double DSSRate
        {
            get { return dssRate; }
            set { dssRate = value; }
        }

        public LavaCollecion LavaCollection
        {
            get { return lavaCollection; }
        }

        #endregion

        /// <summary>
        /// 이닛 파일 삽입
        /// </summary>
        /// <param name="lines">각줄</param>
        public override void Parse(string[] lines)
        {
            try
            {
                // Index of the next unread line, advanced by each Validate call. The wrapping
                // catch reports it, so a parse error carries the position where reading stopped.
                int line = 0;
                try
                {
                    string[] cols = null;
                    //모의구분(R,S),시작년월일시, 끝년월일시,비내린 시점 구분자(s)S:n:시간적으로, R:강우량기준, 적용 방수로(Y,N), 풍수패턴 제해수 1,2 +extTime계산 제외(x), 풍수패턴 제해수 지배여부 (w=5m/e=4m/al=모두) - 더이상 사용하지 않음-, 강우시간수 삽입(종류), 강우량 강우분포도 작성[S:설계:B:단시간우수 R:단시간우수분포형]
                    cols = ValidateHelper.Validate(lines, ref line, 0);

                    // Enum.Parse is case-sensitive here, so the first column must match a
                    // Forecasting member name exactly.
                    Parent.Forecasting = (Forecasting)Enum.Parse(typeof(Forecasting), cols[0]);
                    // cols[2] is a six-digit month-day-hour field: characters 0–1 give the month,
                    // 2–3 the day and 4–5 the hour, which is added as an offset from midnight.
                    Parent.StartTime.Date = new DateTime(int.Parse(cols[1]), int.Parse(cols[2].Substring(0, 2)), int.Parse(cols[2].Substring(2, 2)));
                    Parent.StartTime.Date = Parent.StartTime.Date.AddHours(int.Parse(cols[2].Substring(4, 2)));
                    // The end field carries no year, so the start year is used for the end time as
                    // well.
                    Parent.EndTime.Date = new DateTime(Parent.StartTime.Year,
                        int.Parse(cols[3].Substring(0, 2)), int.Parse(cols[3].Substring(2, 2)));

                    Parent.EndTime = new DRARODOR.Data.SimpleDateTime(Parent.EndTime.Date.AddHours(int.Parse(cols[3].Substring(4, 2))));
                    for (int i = 0; i < isEffect.Length; i++)
                    {
                        // Only an exact "Y" sets a flag, and any other text gives false. With
                        // three flags, cols[4] to cols[6] are read, and any description starts at
                        // cols[7].
                        isEffect[i] = cols[4 + i] == "Y" ? true : false;
                    }

                    if (cols.Length > 4 + isEffect.Length)
                    {
                        // The description is taken from the raw line, from the first occurrence of
                        // the first leftover column to the end of the line, so its inner spaces
                        // are kept. The NewLine marker is turned back into real line breaks, which
                        // is the reverse of ToString.
                        Description = lines[line - 1].Substring(lines[line - 1].IndexOf(cols[4 + isEffect.Length]));
                        Description = Description.Replace(NewLine, Environment.NewLine);
                    }
                    //통합모의여부, 통합뮤의 - 그외 , -통합모의여부- 통합뮤의 보조유역1, 통합뮤의 보조유역2, 홍수피크기법,
                    //발전수로, 소수력, 발전소, 예비 기준(0)-분류유역상류단, 예비 기준(1)-합류점(합류이전 수위-합류점,합류이전 수위-합류함)의 수위와 유량에 의한 계산
                    cols = ValidateHelper.Validate(lines, ref line, 1);
                    Parent.IsUnityPart = cols[0] == "Y" ? true : false;
                   
                    // Each Parameter row is one record, and its values are assigned by position up
                    // to the row's own length.
                    for (int i = 0; i < Parameter.Length; i++)
                    {
                        cols = ValidateHelper.Validate(lines, ref line, 8);

                        for (int j = 0; j < Parameter[i].Length; j++)
                        {
                            Parameter[i][j] = Double.Parse(cols[j]);
                        }
                    }


                    //계산 시작 년원일시,  
                    cols = ValidateHelper.Validate(lines, ref line, 5);
                    // Only cols[4], the minute, is used from this record. It is added to the start
                    // time built from the header.
                    Parent.StartTime.Date = Parent.StartTime.Date.AddMinutes(int.Parse(cols[4]));


                    //계산 시작 년원일시, 
                    cols = ValidateHelper.Validate(lines, ref line, 5);
                    // When the start time is later than the current time, the current time is
                    // taken to fall in the following year and one year is added.
                    CurrentTime.Date = new DateTime(int.Parse(cols[0]), int.Parse(cols[1]), int.Parse(cols[2]));
                    CurrentTime.Date = CurrentTime.Date.AddHours(int.Parse(cols[3])).AddMinutes(int.Parse(cols[4]));
                    if (StartTime.Date > CurrentTime.Date)
                    {
                        CurrentTime.Date = CurrentTime.Date.AddYears(1);
                    }

                    //RDS구분(1, 2)
                    cols = ValidateHelper.Validate(lines, ref line, 1);
                    // Only "1" counts as RDS, and any other value, including the "2" that ToString
                    // writes, gives false.
                    Parent.IsRDS = cols[0] == "1" ? true : false;

                    //1. TotalHour , 2. 강우량 TimeUnit 삽입
                    cols = ValidateHelper.Validate(lines, ref line, 2);
                    Parent.TotalHour = Int32.Parse(cols[0]);
                    Parent.TimeUnit = Int32.Parse(cols[1]);

                    //9-10. 기저유량,유량감쇠계수
                    cols = ValidateHelper.Validate(lines, ref line, BaseFlow.Length);
                    // The file lists BaseFlow[2] onward first and puts BaseFlow[0] and BaseFlow[1]
                    // in the last two columns. With length 5, cols[0..2] fill BaseFlow[2..4],
                    // cols[3] fills BaseFlow[0] and cols[4] fills BaseFlow[1].
                    for (int i = 2; i < BaseFlow.Length; i++)
                    {
                        BaseFlow[i] = Double.Parse(cols[i - 2]);
                    }
                    BaseFlow[0] = Double.Parse(cols[cols.Length - 2]);
                    BaseFlow[1] = Double.Parse(cols[cols.Length - 1]);

                    // A fresh collection is created so that index i inside the loop always refers
                    // to the element just added.
                    forecastRainfall = new ForecastRainfallCollection(CurrentTime);

                    // cols[0] holds the count, and each entry takes eight columns after it. Entry
                    // i reads cols[i*8+1] to cols[i*8+8], so with two entries the second uses
                    // cols[9] to cols[16], and the record needs 17 columns.
                    cols = ValidateHelper.Validate(lines, ref line, 0);
                    for (int i = 0; i < Int32.Parse(cols[0]); i++)
                    {
                        // 강우량, 지속 시간, 패턴, 년, 월, 일, 시, 분
                        this.ForecastRainfall.Add();

                        this.ForecastRainfall[i].Rainfall = Double.Parse(cols[i * 8 + 1]);
                        this.ForecastRainfall[i].ContinuanceTime = Double.Parse(cols[i * 8 + 2]);
                        this.ForecastRainfall[i].Pattern = (ForecastRainfallPattern)Int32.Parse(cols[i * 8 + 3]);

                        // The time is built in steps: the year first, then month and day replace
                        // the date, then hours and minutes are added.
                        this.ForecastRainfall[i].Time = new DRARODOR.Data.SimpleDateTime(Int32.Parse(cols[i * 8 + 4]), 1, 1, 1, 0);
                        this.ForecastRainfall[i].Time.Date = new DateTime(this.ForecastRainfall[i].Time.Year,
                            Int32.Parse(cols[i * 8 + 5]), Int32.Parse(cols[i * 8 + 6]));
                        this.ForecastRainfall[i].Time.Date = this.ForecastRainfall[i].Time.Date.AddHours(
                            Int32.Parse(cols[i * 8 + 7])).AddMinutes(Int32.Parse(cols[i * 8 + 8]));
                    }

                    // With a count of zero, element 0 is not read and the time flag is left as it is.
                    if (this.ForecastRainfall.Count > 1)
                    {
                        // Several entries, or a single entry whose time differs from the
                        // collection's current time, mark the forecast as time-based.
                        this.ForecastRainfall.IsTime = true;
                    }
                    else if (this.ForecastRainfall.Count == 1 && this.ForecastRainfall[0].Time.Date != this.ForecastRainfall.CurrentTime.Date)
                    {
                        this.ForecastRainfall.IsTime = true;
                    }


                    //방류
                    dischargePatternObj.Parse(lines, ref line);


                    // Each optional section is found by scanning from line to the end. Only the
                    // first match is used, and sections may appear in any order. A missing marker
                    // leaves its flag and values unchanged.
                    for (int i = line; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#DSS#") > -1)
                        {
                            int dssLine = i + 1;
                            cols = ValidateHelper.Validate(lines, ref dssLine, 2);
                            dssCount = int.Parse(cols[0]);
                            dssRate = double.Parse(cols[1]);
                            isDSS = true;
                            break;
                        }
                    }

                    for (int i = line; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#Fsa#") > -1)
                        {
                            int fsaLine = i + 1;
                            // Values are read by column, so a record with more columns than
                            // Fsa.Length would index past the array.
                            cols = ValidateHelper.Validate(lines, ref fsaLine, Fsa.Length);
                            for (int j = 0; j < cols.Length; j++)
                            {
                                Fsa[j] = Double.Parse(cols[j]);
                            }
                            break;
                        }
                    }


                    for (int i = line; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#OUTERIN") > -1)
                        {
                            int outLine = i + 1;
                            OuterInData.Parse(lines, ref outLine);
                            IsOuterIn = true;
                            break;
                        }
                    }


                    for (int i = line; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#OUTERREL") > -1)
                        {
                            int outLine = i + 1;
                            outerrel.Parse(lines, ref outLine);
                            isOuterrel = true;
                            break;
                        }
                    }


                    for (int i = line; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#ESP") > -1)
                        {
                            int espLine = i + 1;
                            ESPList.Parse(lines, ref espLine);
                            break;
                        }
                    }

                    // Receives the whole line array, not the current index.
                    FluxCorrection.Parse(lines);
                }
                catch (Exception e)
                {
                    // Any failure is rethrown as the project's IOException with the current line
                    // index attached.
                    throw new IO.IOException(e.Message, e, line);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder(2048);
            try
            {
                // Run type S is written as N, so a round trip changes S to N.
                strBuilder.Append(IO.EnumName.Of(this.Forecasting == Forecasting.S ? Forecasting.N : Forecasting));
                strBuilder.Append(" ");
                strBuilder.AppendFormat("{0} {1} {2} ", StartTime.Year,
                    StartTime.Month.ToString("00") + StartTime.Day.ToString("00") + StartTime.Hour.ToString("00"),
                    EndTime.Month.ToString("00") + EndTime.Day.ToString("00") + EndTime.Hour.ToString("00"));

                // Each flag is followed by a space and the format adds one more, giving two spaces
                // before the description.
                foreach (bool effect in isEffect)
                {
                    strBuilder.Append(effect ? "Y" : "N");
                    strBuilder.Append(" ");
                }
                // Real line breaks are turned into the NewLine marker so the description stays on
                // the header line.
                strBuilder.AppendFormat(" {0}\r\n", Description.Replace(Environment.NewLine, NewLine));

                strBuilder.Append(IsUnityPart ? "Y" : "N");
                strBuilder.AppendLine();

                //파라메터 저장
                for (int i = 0; i < Parameter.Length; i++)
                {
                    {
                        for (int j = 0; j < Parameter[i].Length; j++)
                        {
                            // Values are written with two decimals, so extra precision read by
                            // Parse is lost on output. The check on j < 7 places spaces only
                            // between the first eight values.
                            strBuilder.Append(Parameter[i][j].ToString("0.00"));
                            if (j < 7) { strBuilder.Append(" "); }
                        }
                        strBuilder.AppendLine();
                    }   
                }

                //시작 년,월,일,시, 분
                strBuilder.AppendFormat("{0} {1} {2} {3} {4}\r\n", StartTime.Year,
                    StartTime.Month.ToString("00"), StartTime.Day.ToString("00"), 
                    StartTime.Hour.ToString("00"), StartTime.Minute.ToString("00"));

                //계산 시작시 강우량 포함 년,월,일,시, 분
                strBuilder.AppendFormat("{0} {1} {2} {3} {4}\r\n", 
                    CurrentTime.Year, CurrentTime.Month.ToString("00"), CurrentTime.Day.ToString("00"), 
                    CurrentTime.Hour.ToString("00"), CurrentTime.Minute.ToString("00"));

                //통합모의방식
                strBuilder.Append(IsRDS ? "1" : "2");
                strBuilder.AppendLine();


                strBuilder.AppendFormat("{0} {1}\r\n", TotalHour, TimeUnit);

                //유량자료 저장
                for (int i = 2; i < BaseFlow.Length; i++)
                {
                    // The format string itself contains a trailing space, which separates each
                    // value from the next. The order mirrors Parse: BaseFlow[2] onward first, then
                    // [0] and [1].
                    strBuilder.Append(BaseFlow[i].ToString("0.000 "));
                }
                for (int i = 0; i < 2; i++)
                {
                    strBuilder.Append(BaseFlow[i].ToString("0.000"));
                    if (i == 0) { strBuilder.Append(" "); }
                }

                strBuilder.AppendLine();

                //예보 강수량 정보
                strBuilder.Append(this.forecastRainfall);

                //방류방식저장
                strBuilder.Append(this.dischargePatternObj);

                if (isDSS)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.Append("#DSS#");
                    strBuilder.AppendLine();
                    strBuilder.Append(dssCount.ToString());
                    strBuilder.Append(" ");
                    strBuilder.Append(dssRate);
                }

                if (IsFsa)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.Append("#Fsa#");
                    strBuilder.AppendLine();

                    for (int i = 0; i < Fsa.Length; i++)
                    {
                        strBuilder.Append(Fsa[i].ToString("0.00"));
                        if (i < Fsa.Length - 1) { strBuilder.Append(" "); }
                    }
                }

                if (FluxCorrection.Count > 0)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.Append(this.FluxCorrection.ToString());
                }

                if (IsOuterIn)
                {
                    // The OUTERIN section is written only when at least one entry has data. A set
                    // flag with all entries empty writes nothing.
                    bool hasCount = false;
                    foreach (OuterInData outIn in OuterInData)
                    {
                        if (outIn.Count > 0)
                        {
                            hasCount = true;
                            break;
                        }
                    }

                    if (hasCount)
                    {
                        strBuilder.AppendLine();
                        strBuilder.AppendLine();
                        strBuilder.AppendLine("#OUTERIN");
                        strBuilder.Append(this.OuterInData.ToString());
                    }
                }

                if (isOuterrel && outerrel.Count > 0)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.AppendLine("#OUTERREL");
                    strBuilder.Append(this.outerrel.ToString());
                }

                // The ESP list text is appended only when EnableForecastingN is true, whatever
                // ESPList contains.
                if (EnableForecastingN)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.Append(ESPList.ToString());
                }
            }
            catch (Exception e)
            {
                // Any failure is wrapped in a general Exception with a fixed message, keeping the
                // cause as the inner exception.
                throw new Exception("상류 권역 데이터를 문자열로 변환 하는데 문제가 발생 했습니다.", e);
            }
            return strBuilder.ToString();
        }
    }
}
