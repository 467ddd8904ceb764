/*
 * Holds the option settings for one area of a River: per-area runoff parameters, alpha and fsa
 * multipliers, base flow, the baobs, basefl and outer-inflow objects, small-basin and channel
 * counts, a period, an ESP list and a flux correction. The constructor sizes the per-area arrays
 * from the middle-area count and fills them with neutral values. ReLoad(BaseOptionData) later
 * reshapes those arrays to match another instance. Time, mode and unit settings are not stored
 * here but read through the parent River on every access. Subclasses supply parsing, cloning and
 * copying through the abstract members.
 */
using System;

using DRARODOR.Data;

namespace COSFIM.Data
{
    public abstract class BaseOptionData : IDataObject, DRARODOR.IParseable //설정 세부 권역
    {
        protected const string NewLine = "改行";

        #region 멤버

        private River parent;

        private string name;                                          //권역명
        private string fileCode;                                      //파일 코드
        private int waterSystemCode;                                  //권역코드(수계코드)
        private int dbCode;                                           //권역코드(DB저장할때만 사용함)


        /// <summary>
        /// Per-area alpha values live inside an Alpha object; the Alpha property exposes its Value
        /// array and AlphaData exposes the object itself.
        /// </summary>
        private Alpha alpha;
        private double[][] parameter; // 유출변형
        private double[] baseFlow; // 기저유량(초기,시간)
        private double[] fsa; // 유달시간배율
        private Baobs baobs;
        private Basefl basefl;
        private OuterIn outerIn;
        /// <summary>
        /// The three Is flags start false and change only through their setters; nothing in this
        /// class ties them to the contents of baobs, basefl or outerIn.
        /// </summary>
        private bool isBaobs;
        private bool isBasefl;
        private bool isOuterIn;

        private int rainfallStationCount;                             //우량국 수

        private int smallBasinCount;                                  //소유역 수
        private int channelCount;                                     //하도 수
        private PeriodCalc period;
        private bool isBLCFileDownLoad = false;

        private ESPList espSet;

        #endregion

        /// <summary>
        /// Parse text
        /// </summary>
        /// <param name="lines"></param>
        public abstract void Parse(string[] lines);
        internal abstract void ReLoad(params object[] objs);
        public abstract BaseOptionData Clone();

        public abstract void CopyTo(BaseOptionData data);

        #region 생성자
        /// <summary>
        /// Starts as an empty string, so Description reads as empty rather than null until a caller
        /// assigns null.
        /// </summary>
        private string description = string.Empty;

        /// <summary>
        /// Name, water-system code, DB code and rainfall station count are not set here and keep
        /// their defaults. Any exception raised while building is rethrown as a plain Exception
        /// with a fixed message and the original as InnerException. That includes the
        /// NullReferenceException from a null parent, which comes at the latest when
        /// parent.CurrentTime is read.
        /// </summary>
        protected BaseOptionData(River parent, int middleAreaCount, int smallBasinCount, int channelCount, string fileCode)
        {
            try
            {
                #region Area 데이터를 만든다.

                #region 파라미터 선언
                this.parent = parent;
                #endregion

                #region 중권역 수 + 1만큼 만든다(0번째는 의미가 없는 Index)
                // One row per middle area plus one, each holding eight factors set to 1; with
                // middleAreaCount 3 this gives 4 rows of eight 1s.
                parameter = new double[middleAreaCount + 1][];
                for (int i = 0; i < parameter.Length; i++)
                {
                    parameter[i] = new double[8];
                    for (int j = 0; j < parameter[i].Length; j++)
                    {
                        parameter[i][j] = 1;
                    }
                }
                #endregion

                #region 중권역 수 + 1만큼 만든다(0번째는 의미가 없는 Index)
                alpha = new COSFIM.Data.Alpha(middleAreaCount);

                #endregion

                #region FSA 데이터를 만든다.
                // Same length as parameter; every multiplier starts at 1, the value IsFsa treats
                // as unchanged.
                fsa = new double[middleAreaCount + 1];
                for (int i = 0; i < fsa.Length; i++)
                {
                    fsa[i] = 1;
                }
                #endregion

                #region 기저유량 데이터를 만든다.
                // Three slots longer than the area count: slots 0 and 1 are set to 1 and the rest
                // keep the default 0, so middleAreaCount 3 gives [1,1,0,0,0,0].
                baseFlow = new double[middleAreaCount + 3];
                baseFlow[0] = 1;    //초기값
                baseFlow[1] = 1;    //시간값은 의미가 없음
                #endregion


                #endregion

                #region Basin Data 만든다.
                this.smallBasinCount = smallBasinCount;
                this.channelCount = channelCount;

                this.fileCode = fileCode;
                #endregion

                #region 기타 데이터
                baobs = new Baobs(1, smallBasinCount);
                basefl = new Basefl(smallBasinCount);
                // OuterIn is sized one above the channel count, and ReLoad repeats the same +1 so
                // both paths agree.
                outerIn = new OuterIn(channelCount + 1);

                period = new PeriodCalc();
                #endregion

                #region ESP 데이터
                // The list starts with a single entry stamped with the parent's current time and
                // value 1.
                this.espSet = new ESPList(this.parent);

                this.espSet.Add(new ESP(new SimpleDateTime(this.parent.CurrentTime), 1));
                #endregion
            }
            catch (Exception exc)
            {
                throw new Exception("기본 권역 데이터를 생성하는데 문제가 발생했습니다.", exc);
            }
        }

        /// <summary>
        /// Matches array lengths, counts and file code to srcData without copying srcData's array
        /// values. Existing entries are kept, surplus entries are cut off, and new entries are
        /// added. New slots in fsa and baseFlow get the default 0, not the 1 the constructor uses.
        /// </summary>
        protected void ReLoad(BaseOptionData srcData)
        {
            #region Area 데이터를 만든다.

            //유출변형
            Array.Resize(ref parameter, srcData.Parameter.Length);

            // Array.Resize leaves added rows null; each null row is filled with eight 1s as in the
            // constructor, while rows already present keep their values.
            for (int i = 0; i < parameter.Length; ++i)
                if (null == parameter[i])
                {
                    parameter[i] = new double[8];

                    for (int j = 0; j < parameter[i].Length; j++)
                    {
                        parameter[i][j] = 1;
                    }
                }

            //알파
            double[] tAlpha = alpha.Value;
            // Array.Resize needs a variable passed by ref, and a property cannot be, so the alpha
            // array is taken out of the Alpha object, resized, and stored back.
            Array.Resize(ref tAlpha, srcData.Alpha.Length);
            alpha.Value = tAlpha;

            //유달 시간 배율
            Array.Resize(ref fsa, srcData.Fsa.Length);

            //기저 유량
            Array.Resize(ref baseFlow, srcData.BaseFlow.Length);
            #endregion

            // Counts are updated before the sub-objects reload, because the calls below read
            // SmallBasinCount and ChannelCount and would otherwise get the old sizes.
            smallBasinCount = srcData.SmallBasinCount;
            channelCount = srcData.ChannelCount;
            fileCode = srcData.FileCode;

            // baobs, basefl and outerIn must already exist; they are resized in place rather than
            // replaced.
            baobs.ReLoad(this.SmallBasinCount);
            basefl.ReLoad(this.SmallBasinCount);
            outerIn.ReLoad(this.ChannelCount + 1);
        }
        #endregion

        #region 멤버 프로퍼티 관리

        #region 시간 관련
        /// <summary>
        /// This and the following time, mode and unit properties read the parent River on every
        /// call, so they follow later changes to the parent instead of holding a copy.
        /// </summary>
        public River Parent
        {
            get { return parent; }
        }

        public COSFIM.Data.Forecasting Forecasting
        {
            get { return parent.Forecasting; }
        }

        public SimpleDateTime StartTime
        {
            get { return parent.StartTime; }
        }

        public SimpleDateTime CurrentTime
        {
            get { return parent.CurrentTime; }
        }

        public SimpleDateTime EndTime
        {
            get { return parent.EndTime; }
        }

        /// <summary>
        /// 만약 단위유역이면 true
        /// </summary>
        public bool IsUnityPart
        {
            get { return parent.IsUnityPart; }
        }

        /// <summary>
        /// 만약 RDS 권역이면 true
        /// </summary>
        public bool IsRDS
        {
            get { return parent.IsRDS; }
        }


        //수계의 총 개수
        public int TotalHour
        {
            get { return this.parent.TotalHour ; }
        }

        public int TimeUnit
        {
            get { return parent.TimeUnit; }
        }

        #endregion

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 적용 Index
        /// </summary>
        public int Index
        {
            // Linear search of the parent's data by name using string equality. The first match
            // wins, so with duplicate names a later entry reports the earlier entry's position. -1
            // means no entry has this name. A null name matches the first entry whose name is also
            // null.
            get 
            {
                for (int i = 0; i < parent.Data.Length; i++)
                {
                    if (this.name == parent.Data[i].name)
                        return i;
                }

                return -1;
            }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public double[][] Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }

        public double[] Alpha
        {
            get { return alpha.Value; }
            set { alpha.Value = value; }
        }

        public int SmallBasinCount
        {
            get { return smallBasinCount; }
            set { smallBasinCount = value; }
        }

        public int ChannelCount
        {
            get { return channelCount; }
            set { channelCount = value; }
        }

        public Baobs Baobs
        {
            get { return baobs; }
            set { baobs = value; }
        }

        public bool IsBaobs
        {
            get { return isBaobs; }
            set { isBaobs = value; }
        }

        /// <summary>
        /// 우량국 개수
        /// </summary>
        public int RainfallStationCount
        {
            get { return rainfallStationCount; }
            set { rainfallStationCount = value; }
        }

        public Basefl Basefl
        {
            get { return basefl; }
            set { basefl = value; }
        }

        public bool IsBasefl
        {
            get { return isBasefl; }
            set { isBasefl = value; }
        }

        public OuterIn OuterInData
        {
            get { return outerIn; }
            set { outerIn = value; }
        }

        public bool IsOuterIn
        {
            get { return isOuterIn; }
            set { isOuterIn = value; }
        }

        public Alpha AlphaData
        {
            get { return alpha; }
            set { alpha = value; }
        }

        public bool IsAlpha
        {
            // Compares exact doubles with 1. Outside a unity part only element 0 counts, and an
            // empty array throws. In a unity part element 0 is skipped and any later element not
            // equal to 1 gives true, so [5,1,1] is false there but [1,1,0.9] is true.
            get
            {
                if (!this.IsUnityPart)
                {
                    return alpha.Value[0] != 1;
                }
                else
                {
                    for (int i = 1; i < alpha.Value.Length; i++)
                    {
                        if (alpha.Value[i] != 1)
                            return true;
                    }

                    return false;
                }
            }
        }

        public double[] Fsa
        {
            get { return fsa; }
            set { fsa = value; }
        }

        public bool IsFsa
        {
            // Same rule as IsAlpha, applied to fsa: element 0 alone outside a unity part, elements
            // from 1 onward inside one.
            get
            {
                if (!this.IsUnityPart)
                {
                    return fsa[0] != 1;
                }
                else
                {
                    for (int i = 1; i < fsa.Length; i++)
                    {
                        if (fsa[i] != 1)
                            return true;
                    }

                    return false;
                }
            }
        }

        public double[] BaseFlow
        {
            get { return baseFlow; }
            set { baseFlow = value; }
        }


        /// <summary>
        /// 설정파일이 있는 기본 경로
        /// </summary>
        public string FileHeadPath
        {
            // Joins a fixed workspace root with fileCode; a null fileCode yields the root alone,
            // since string concatenation treats null as empty.
            get { return @"C:\COSFIM\WRKSPACE\" + fileCode; }
        }

        /// <summary>
        /// 설정별 파일 코드
        /// </summary>
        public string FileCode
        {
            get { return fileCode; }
            set { fileCode = value; }
        }

        /// <summary>
        /// 설정별 수계코드
        /// </summary>
        public int WaterSystemCode
        {
            get { return waterSystemCode; }
            set { waterSystemCode = value; }
        }

        public int DBCode
        {
            get { return dbCode; }
            set { dbCode = value; }
        }

        public PeriodCalc Period
        {
            get { return period; }
            set { period = value; }
        }

        //RDS에서 사용
        public bool IsBLCFileDownLoad
        {
            get { return isBLCFileDownLoad; }
            set { isBLCFileDownLoad = value; }
        }

        public FluxCorrection FluxCorrection
        {
            get { return fluxCorrection; }
            set { fluxCorrection = value; }
        }

        public ESPList ESPList
        {
            get { return espSet; }
            // Only subclasses can replace the list, but any caller holding the returned reference
            // can still Add to it.
            protected set { espSet = value; }
        }


        /// <summary>
        /// forecasting이 N일때 설정 가능
        /// </summary>
        public bool EnableForecastingN
        {
            // True only when the parent's mode is INDEP or D0 and forecasting is N; both values
            // are read from the parent on each call.
            get { return (this.Parent.Mode == ImitationMode.INDEP || this.Parent.Mode == ImitationMode.D0) && (this.Forecasting == COSFIM.Data.Forecasting.N); }
        }
        #endregion

        #region 보정관련
        /// <summary>
        /// Field initializers run before the constructor body, so this object exists from
        /// construction even though it is declared last in the class.
        /// </summary>
        private FluxCorrection fluxCorrection = new FluxCorrection(0);
        #endregion
    }
}
