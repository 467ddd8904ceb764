/*
 * Builds and keeps the model data for one basin: one OptionData for each dam listed under the
 * basin code in the dam SPEC file, plus one HOptionData for the downstream reach, together with
 * Bacus, SceData and Outerrel objects. Sub-basin and channel counts come from each entry's BLC
 * file when that file exists, and radar numbers and database codes come from the radar SPEC file.
 * ReLoad re-reads the same sources and updates the existing objects, keeping dam entries whose
 * index survives the resize. Lookups check the downstream entry before the dams, and the time
 * properties keep start, current and end times aligned and push the current time into every
 * forecast rainfall collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using System.IO;
using DRARODOR;
using DRARODOR.Data;
using COSFIM.Data;
using COSFIM.Provider;
using COSFIM.IO;
using COSFIM.IO.SPEC;

namespace COSFIM.Data
{
    /// <summary>
    /// 해당 수계 또는 하천 클래스 이다.
    /// </summary>
    public class River : IEnumerable , IDataObject
    {
        #region 상수 선언

        /// <summary>
        /// 192 hours is eight days of simulation, used with StartTime to derive EndTime.
        /// </summary>
        private const int DEFAULT_TOTAL_HOUR = 192;
        private const int DEFAULT_TIME_UNIT = 60;

        #endregion 상수 선언

        #region 멤버 변수

        /// <summary>
        /// Total simulation length in hours; EndTime is recomputed from StartTime plus this value.
        /// </summary>
        private int totalHour = DEFAULT_TOTAL_HOUR;
        /// <summary>
        /// Time step in minutes; StartTime rounds its minutes to a multiple of this value for 10,
        /// 30 and 60.
        /// </summary>
        private int timeUnit = DEFAULT_TIME_UNIT;

        private string name;
        private int code;
        private int damCount;

        private OptionData[] data;
        private HOptionData hdata;

        private BaseOptionData currentData;//현재 위치 데이터

        private Outerrel outerrel;
        private Bacus bacus;
        private SceData sceData;

        /// <summary>
        /// Until StartTime or TotalHour is set, the end time is ten days after the start rather
        /// than start plus totalHour.
        /// </summary>
        private SimpleDateTime startTime = new SimpleDateTime(DateTime.Now.AddDays(-1));
        private SimpleDateTime currentTime = new SimpleDateTime(DateTime.Now);
        private SimpleDateTime endTime = new SimpleDateTime(DateTime.Now.AddDays(9));

        private Forecasting forecasting;

        private bool isRDS = true;
        private bool isUnityPart;
        private bool isSPECFileDownLoad;
        /// <summary>
        /// The owning set; its NData holds the simulation mode and receives the current entry's
        /// water system code.
        /// </summary>
        private readonly RiverSet parent;

        #endregion 멤버 변수

        /// <summary>
        /// <see cref="River"/>의 생성자입니다.
        /// </summary>
        /// <param name="basinSpecData"></param>
        /// <param name="parent"></param>
        public River(BasinSPECData basinSpecData, RiverSet parent)
        {
            // The constructor needs at least one dam for the basin code, because it ends by
            // reading data[0].
            this.parent = parent;
            this.name = basinSpecData.Name;
            this.code = basinSpecData.Code;
            this.damCount = basinSpecData.DamCount;

            //DAM.SPEC에서 호수계 정조데이터 가져오기.
            DamSPECReader damSpecReader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
            //코드로 특정 평가계 댐 리스트 가져오기.
            List<DamSPECData> damList = damSpecReader.GetWaterSystemDamList(basinSpecData.Code);
            
            //평가
            this.data = new OptionData[damList.Count];
            BLCSimpleReader blcReader = null;
            string blcFilePath;

            //소유역 갯수, 하도갯수
            int subCount = 0;
            int chanelCount = 0;
            RadarSPECReader radarReader = new RadarSPECReader(@"C:\COSFIM\GUI\RADAR.SPEC");

            // One OptionData is built per dam, in the order the dam list returns them.
            for(int i = 0 ; i < this.data.Length ; i++)
            {
                DamSPECData damData = damList[i];
                blcFilePath = string.Format(
                    "{0}{1}MF.BLC",
                    @"C:\COSFIM\blc\",
                    damList[i].FileCode
                );

                // When the BLC file is missing, subCount and chanelCount keep the values already
                // set, which are zero for the first dam.
                if( File.Exists(blcFilePath) )
                {
                    blcReader = new BLCSimpleReader(blcFilePath);
                    subCount = blcReader.SmallBasinCount;
                    chanelCount = blcReader.ChannelCount;
                }
                this.data[i] = new OptionData(this, 
                    damData.MiddleAreaCount,
                    subCount,
                    chanelCount,
                    damData.FileCode, 
                    damData.IsLabaDam, 
                    damData.LabaDamHeight,
                    damData.RegulationList.Count);
                
                this.data[i].Name = damData.Name;
                //예측강우 초기값
                this.data[i].ForecastRainfall.Add();
                this.data[i].WaterSystemCode = damData.NdamDat;
                this.data[i].DBCode = damData.Code;

                // Radar station numbers and database codes are attached by file code; an entry
                // with no radar record keeps its existing list.
                RadarSpecPart(radarReader, this.data[i]);
            }

            //하류하천 RORDAM.SPEC에서 하류하천 정조데이터 가져오기
            RORDamSPECReader rorDamSpecReader = 
                new RORDamSPECReader(@"C:\COSFIM\GUI\RORDAM.SPEC");
            //하류하천 정조데이터 코드로 구하기
            RORDamSpecData[] rorDamDatas = 
                rorDamSpecReader.GetWaterSystemDamList(basinSpecData.Code);


            // The downstream BLC file is named from the basin's own file code, not from any dam's
            // code.
            blcFilePath = string.Format(
                "{0}{1}MF.BLC",
                @"C:\COSFIM\blc\",
                basinSpecData.FileCode
            );

            if (File.Exists(blcFilePath))
            {
                blcReader = new BLCSimpleReader(blcFilePath);
                subCount = blcReader.SmallBasinCount;
                chanelCount = blcReader.ChannelCount;
            }
            
            this.hdata = new HOptionData(
                this,
                basinSpecData.MiddleAreaCount,
                basinSpecData.DamCount,
                basinSpecData.DownStreamNameList,
                rorDamDatas,
                subCount,
                chanelCount,
                basinSpecData.FileCode
            );
            
            this.hdata.Name = "하류";
            // Every downstream forecast collection gets one default entry, matching the single
            // initial entry each dam collection receives.
            for (int i = 0; i < this.hdata.ForecastRainfall.Length; i++)
            {
                this.hdata.ForecastRainfall[i].Add(new ForecastRainfall());
            }
            this.hdata.WaterSystemCode = basinSpecData.WaterSystemCode;
            this.hdata.DBCode = basinSpecData.Code;
            RadarSpecPart(radarReader, this.hdata);

            this.bacus = new Bacus(basinSpecData.RegulationNameList, basinSpecData.DamCount);
            this.sceData = new SceData(basinSpecData.DamCount);

            // Built after data and hdata exist, since it is given this river. The field is
            // assigned directly, so the Outerrel property setter does not run here.
            this.outerrel = new Outerrel(this);

            // Assigned to the field directly, so parent.NData.Number is not updated at
            // construction, unlike with the CurrentData setter.
            this.currentData = this.data[0];
        }

        /// <summary>
        /// The reader is indexed by file code and returns a nullable record. The number list is
        /// rebuilt only when a record exists and carries a file code, pairing Numbers[i] with
        /// DBCodes[i] by position.
        /// </summary>
        private void RadarSpecPart(RadarSPECReader reader, BaseOptionData data )
        {
            RadarSPECData? radars =
                reader[data.FileCode];
            if( radars.HasValue )
            {
                RadarSPECData r = radars.Value;
                if (r.FileCode != null)
                {
                    // The old list is replaced rather than appended to, so repeated calls during
                    // ReLoad do not duplicate stations.
                    data.Baobs.NumberAndCodes = new List<NumberAndCode>(r.Numbers.Count);
                    for (int i = 0; i < r.Numbers.Count; i++)
                    {
                        data.Baobs.NumberAndCodes.Add(new NumberAndCode(r.Numbers[i], r.DBCodes[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Looks up this river's current name in the basin SPEC file and reloads from that record.
        /// </summary>
        public void ReLoad()
        {
            BasinSPECReader basinReader = new BasinSPECReader(@"C:\COSFIM\GUI\BASIN.SPEC");
            ReLoad(basinReader[this.Name]);
        }

        /// <summary>
        /// 유역 정보를 기반으로 다시 로딩합니다.
        /// </summary>
        internal void ReLoad(BasinSPECData basinSpecData)
        {
            // The name, code and dam count are replaced first, because later steps such as
            // GetConnectionDamArray and IsAlpha rely on damCount.
            this.name = basinSpecData.Name;
            this.code = basinSpecData.Code;
            this.damCount = basinSpecData.DamCount;

            //DAM.SPEC에서 호수계 정조데이터 가져오기.
            DamSPECReader damSpecReader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
            //코드로 특정 평가계 댐 리스트 가져오기.
            List<DamSPECData> damList = damSpecReader.GetWaterSystemDamList(basinSpecData.Code);

            BLCSimpleReader blcReader = null;
            string blcFilePath;

            //소유역 갯수, 하도갯수
            int subCount = 0;
            int chanelCount = 0;
 
            //평가
            RadarSPECReader radarReader = new RadarSPECReader(@"C:\COSFIM\GUI\RADAR.SPEC");

            // Array.Resize keeps existing entries at their indexes and pads with nulls or
            // truncates. Surviving entries are matched by position, not by dam code.
            Array.Resize<OptionData>(ref this.data, damList.Count);
            for (int i = 0; i < this.data.Length; i++)
            {
                DamSPECData damData = damList[i];
                // Only slots added by the resize get a new OptionData and a default forecast
                // entry. Existing entries keep their forecast data.
                if (this.data[i] == null)
                {
                    this.data[i] = new OptionData(this,
                        damData.MiddleAreaCount,
                        subCount,
                        chanelCount,
                        damData.FileCode,
                        damData.IsLabaDam,
                        damData.LabaDamHeight,
                        damData.RegulationList.Count);
                    //예측강우 초기값
                    this.data[i].ForecastRainfall.Add();
                }
                blcFilePath = string.Format(
                    "{0}{1}MF.BLC",
                    @"C:\COSFIM\blc\",
                    damList[i].FileCode
                );

                if (File.Exists(blcFilePath))
                {
                    blcReader = new BLCSimpleReader(blcFilePath);
                    // A change in rainfall station count makes the cached period DataSet unusable,
                    // so it is disposed and cleared before the new count is stored.
                    if ( this.data[i].RainfallStationCount != blcReader.RainfallStationCount
                        && this.data[i].Period.DataSet != null )
                    {
                        this.data[i].Period.DataSet.Dispose();
                        this.data[i].Period.DataSet = null;
                    }
                    this.data[i].RainfallStationCount = blcReader.RainfallStationCount;

                    subCount = blcReader.SmallBasinCount;
                    chanelCount = blcReader.ChannelCount;
                }

                // Existing entries are updated in place with the newly read dam record and BLC
                // counts, rather than being rebuilt.
                this.data[i].ReLoad(
                    damData.MiddleAreaCount,
                    subCount,
                    chanelCount,
                    damData.FileCode,
                    damData.IsLabaDam,
                    damData.LabaDamHeight,
                    damData.RegulationList.Count
                );
                
                this.data[i].Name = damData.Name;
                this.data[i].WaterSystemCode = damData.NdamDat;
                this.data[i].DBCode = damData.Code;
                RadarSpecPart(radarReader, this.data[i]);

                // Outerrel data for each dam is refreshed from its file code after the entry's own
                // reload.
                this.data[i].OuterrelData.ReLoad(data[i].FileCode);

            }

            //하류하천 RORDAM.SPEC에서 하류하천 정조데이터 가져오기
            RORDamSPECReader rorDamSpecReader =
                new RORDamSPECReader(@"C:\COSFIM\GUI\RORDAM.SPEC");
            //하류하천 정조데이터 코드로 구하기
            RORDamSpecData[] rorDamDatas =
                rorDamSpecReader.GetWaterSystemDamList(basinSpecData.Code);

            blcFilePath = string.Format(
                "{0}{1}MF.BLC",
                @"C:\COSFIM\blc\",
                basinSpecData.FileCode
            );

            if (File.Exists(blcFilePath))
            {
                blcReader = new BLCSimpleReader(blcFilePath);
                subCount = blcReader.SmallBasinCount;
                chanelCount = blcReader.ChannelCount;
            }

            // The downstream entry keeps its name and forecast entries; only its SPEC-derived
            // structure and codes are refreshed.
            this.hdata.ReLoad(
                basinSpecData.MiddleAreaCount,
                basinSpecData.DamCount,
                basinSpecData.DownStreamNameList,
                rorDamDatas,
                subCount,
                chanelCount,
                basinSpecData.FileCode);
            this.hdata.WaterSystemCode = basinSpecData.WaterSystemCode; 
            this.hdata.DBCode = basinSpecData.Code; 
            RadarSpecPart(radarReader, this.hdata);

            this.bacus.ReLoad(basinSpecData.RegulationNameList, basinSpecData.DamCount);
            this.sceData.ReLoad(basinSpecData.DamCount);

            // A new Outerrel is built against the reloaded entries, again without going through
            // the property setter.
            this.outerrel = new Outerrel(this);

            // The current selection is kept across a reload and is reset to the first dam only
            // when none was set.
            if (this.currentData == null)
            {
                this.currentData = this.data[0];
            }
        }

        #region Data Select Method

        /// <summary>
        /// 파일 코드로 데이터를 얻는다.
        /// </summary>
        /// <param name="waterSystemCode">댐 및 하류하천의 파일 코드</param>
        /// <returns>선택한 코드로 해당 관계 되는 댐 및 하천을 반환한다.</returns>
        public BaseOptionData GetData(int waterSystemCode)
        {
            // The downstream entry is checked first, so if a dam shares its water system code the
            // downstream entry wins. The method returns null when nothing matches.
            if( hdata.WaterSystemCode == waterSystemCode)
            {
                return hdata;
            }

            for( int i = 0 ; i < data.Length ; i++)
            {
                if( data[i].WaterSystemCode == waterSystemCode )
                {
                    return data[i];
                }
            }

            return null;
        }
        

        /// <summary>
        /// Same search order as GetData(int), but matched on the database code.
        /// </summary>
        public BaseOptionData GetDBToData(int dbCode)
        {
            if (hdata.DBCode == dbCode)
            {
                return hdata;
            }

            for (int i = 0; i < data.Length; i++)
            {
                if (data[i].DBCode == dbCode)
                {
                    return data[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Matched on the file code with string equality; the downstream entry is checked first and
        /// null is returned when nothing matches.
        /// </summary>
        public BaseOptionData GetDataToFileCode(string fileCode)
        {
            if (hdata.FileCode == fileCode)
            {
                return hdata;
            }

            for( int i = 0 ; i < data.Length ; i++)
            {
                if( data[i].FileCode == fileCode )
                {
                    return data[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 이름으로 데이터를 얻는다.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public BaseOptionData GetData(string name)
        {
            // The enumerator covers only the dam entries, so the downstream entry must be checked
            // separately here.
            if( this.HData.Name == name)
            {
                return this.HData;
            }

            foreach( BaseOptionData dData in this)
            {
                if( dData.Name == name)
                {
                    return dData;
                }
            }

            return null;
        }

        /// <summary>
        /// Substring match: the first entry whose name contains the key wins, checking the
        /// downstream entry and then the dams in order. An empty key matches the downstream entry.
        /// </summary>
        internal BaseOptionData TryGetData(string key)
        {
            if (HData.Name.IndexOf(key) > -1)
            {
                return HData;
            }

            foreach (BaseOptionData dData in this)
            {
                if (dData.Name.IndexOf(key) > -1)
                {
                    return dData;
                }
            }

            return null;
        }
        public string GetFileCode(string name)
        {
            // Any name containing 하류 maps to the downstream file code, whatever else the name
            // holds.
            if( name.Contains("하류") )
            {
                return HData.FileCode;
            }

            for( int i = 0 ; i < data.Length ; i++)
            {
                if( data[i].Name == name )
                {
                    return data[i].FileCode;
                }
            }

            return null;
        }

        /// <summary>
        /// Lists the files of the current entry only. NDam.OPT is always appended without an
        /// existence check, unlike in GetFileNames.
        /// </summary>
        public string[] GetFileName()
        {
            List<string> list = new List<string>();

            SubGetFileNames(CurrentData, list);
            string nDamOpt = @"C:\COSFIM\WRKSPACE\NDam.OPT";
            list.Add(nDamOpt);

            return list.ToArray();
        }

        #endregion Data Select Method


        #region MF.OPT, BACUS_IN.OPT 파일 리스트 얻기

        /// <summary>
        /// File List를 반환한다.
        /// </summary>
        /// <returns></returns>
        public string[] GetFileNames()
        {
            // The order is dam files, downstream files, outerin, outerrel, then BACUS and sce in
            // connection mode, and NDam.OPT last. Only files that exist are listed.
            List<string> list = new List<string>();

            // MF.OPT
            //댐 데이터
            for (int i = 0; i < this.damCount; i++)
            {
                // Uses damCount rather than data.Length, so it depends on the two staying in step.
                SubGetFileNames(this.data[i], list);
            }
            //하류하천 데이터
            SubGetFileNames(this.HData, list);

            //Outerin
            string path = @"C:\COSFIM\WRKSPACE\outerin.dat";
            if (File.Exists(path))
            {
                list.Add(path);
            }

            //Outerrel
            path = @"C:\COSFIM\WRKSPACE\outerrel.dat";
            if (File.Exists(path))
            {
                list.Add(path);
            }

            // BACUS_IN.OPT is listed only in connection mode, and sce.OPT only when Bacus is also
            // in OPTIM mode; both are looked up under the downstream entry's path prefix.
            if (IsConnectionMode())
            {
                //BACUS
                path = HData.FileHeadPath + "BACUS_IN.OPT";
                if (File.Exists(path))
                {
                    list.Add(path);
                }
                //SCE
                if (this.Bacus.Mode == BacusMode.OPTIM )
                {
                    path = HData.FileHeadPath + "sce.OPT";
                    if (File.Exists(path))
                    {
                        list.Add(path);
                    }
                }
            }

            string nDamOpt = @"C:\COSFIM\WRKSPACE\NDam.OPT";
            if (File.Exists(nDamOpt))
            {
                list.Add(nDamOpt);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Adds up to four files for one entry, each named by appending a fixed suffix to its
        /// FileHeadPath. Missing files are skipped.
        /// </summary>
        private void SubGetFileNames(BaseOptionData data, List<string> list)
        {
            //MFOPT
            string path = data.FileHeadPath + "MF.OPT";
            Trace.Write("[COSFIM.Data\\River.cs]  SubGetFileNames() " + path);
            if (File.Exists(path))
            {
                list.Add(path);
            }

            //ALPHA
            path = data.FileHeadPath + "ALPA.OPT";
            if (File.Exists(path))
            {
                list.Add(path);
            }

            //BAOBS
            path = data.FileHeadPath + "_BAOBS.DAT";
            if (File.Exists(path))
            {
                list.Add(path);
            }

            //basefl
            path = data.FileHeadPath + "_BASEFL.DAT";
            if (File.Exists(path))
            {
                list.Add(path);
            }
        }
        #endregion

        /// <summary>
        /// Compares names only against dam entries; the downstream name never counts as a dam.
        /// </summary>
        public bool IsDam(string name)
        {
            foreach (BaseOptionData option in this)
            {
                if (option.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches only the power dams held by the downstream entry and returns false when that
        /// list is null.
        /// </summary>
        public bool IsPowDam(string name)
        {
            if (hdata.PowerDam.Dam == null)
            {
                return false;
            }
            foreach (PowDam dam in this.hdata.PowerDam.Dam)
            {
                if (dam.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 하류하천의 방류 설정 중 하나라도 활성화 되어 있으면 true 
        /// </summary>
        /// <returns></returns>
        public bool IsEffect()
        {
            // Returns true as soon as any flag is set, and false for an empty flag array.
            foreach (bool isEffect in this.HData.IsZeroDischarge)
            {
                if (isEffect)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 부수계(호수계)댐 연결 정보를 반환한다.
        /// </summary>
        /// <returns></returns>
        public OptionData[] GetConnectionDamArray()
        {
            // A new array holding the first damCount entries. The OptionData objects are shared
            // with data, not cloned. Array.Copy throws if damCount exceeds data.Length.
            OptionData[] option = new OptionData[this.damCount];
            Array.Copy(data, 0, option, 0, this.damCount);
            return option;
        }

        #region Is Properties

        /// <summary>
        /// 해당 수계가 단독 모드 인지 반환한다.
        /// </summary>
        /// <returns></returns>
        public bool IsSingleMode()
        {
            // Both mode checks read the parent set's NData, so they need the parent to have its
            // NData assigned.
            return this.Parent.NData.Mode == ImitationMode.SINGL;
        }

        /// <summary>
        /// 해당 수계가 연결 모드 혹은 분석 모드 인지 반환한다.
        /// </summary>
        /// <returns></returns>
        public bool IsConnectionMode()
        {
            // Either SYSTM or SYSTR counts as connection mode.
            return  this.Parent.NData.Mode == ImitationMode.SYSTM ||
                    this.Parent.NData.Mode == ImitationMode.SYSTR;
        }

        /// <summary>
        /// 해당 수계에 사용되는 모의 방법이 ALPA 인지 여부를 반환한다.
        /// </summary>
        /// <returns></returns>
        public bool IsAlpha()
        {
            // True if any of the first damCount dams uses ALPA; otherwise the downstream entry's
            // flag decides.
            for (int i = 0; i < this.damCount; i++)
            {
                if (data[i].IsAlpha)
                {
                    return true;
                }
            }
            return this.hdata.IsAlpha;
        }

        /// <summary>
        /// 해당 수계에 사용되는 모의 방법이 FSA 인지 여부를 반환한다.
        /// </summary>
        /// <returns></returns>
        public bool IsFsa()
        {
            for (int i = 0; i < this.damCount; i++)
            {
                if (data[i].IsFsa)
                {
                    return true;
                }
            }
            return this.hdata.IsFsa;
        }

        #endregion Is Properties

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public OptionData[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public HOptionData HData
        {
            get { return hdata; }
            set { hdata = value; }
        }

        public virtual int DamCount
        {
            get { return damCount; }
            set { damCount = value; }
        }

        public virtual Bacus Bacus
        {
            get { return bacus; }
            set { bacus = value; }
        }

        public virtual SceData SecData
        {
            get { return sceData; }
            set { sceData = value; }
        }

        public virtual bool IsOuterIn
        {
            get
            {
                // Unlike IsOuterrel, this checks every dam entry and also the downstream entry.
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].IsOuterIn)
                    {
                        return true;
                    }
                }

                if (hdata.IsOuterIn)
                {
                    return true;
                }

                return false;
            }
        }

        public virtual Outerrel Outerrel
        {
            get { return outerrel; }
            set
            {
                outerrel = value;
                // Each outerrel item is linked to the entry with the same file code, and the
                // entry's IsOuterrel flag is set to whether the item has any rows. For example, an
                // item with 0 rows clears the flag.
                for (int i = 0; i < outerrel.Count; i++)
                {
                    OptionData option = this.GetDataToFileCode(outerrel[i].FileCode) as OptionData;
                    option.OuterrelData = outerrel[i];

                    if (outerrel[i].Count > 0)
                    {
                        option.IsOuterrel = true;
                    }
                    else
                    {
                        option.IsOuterrel = false;
                    }
                }
            }
        }

        public virtual bool IsOuterrel
        {
            get
            {
                // Only dam entries are checked; the downstream entry's flag is ignored.
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].IsOuterrel)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public BaseOptionData CurrentData
        {
            get { return currentData; }
            set 
            { 
                currentData = value;
                // Selecting an entry also writes its water system code into the parent's
                // NData.Number, so the value must not be null.
                parent.NData.Number = currentData.WaterSystemCode;
            }
        }

        /// <summary>
        /// swrService와 다운로드 여부
        /// </summary>
        public bool IsSPECFileDownLoad
        {
            get { return isSPECFileDownLoad; }
            set { isSPECFileDownLoad = value; }
        }

        /// <summary>
        /// 각각의 평가계의 다운로드 여부
        /// </summary>
        public bool IsDownLoadFlag
        {
            // True only when the downstream entry and every dam entry have their BLC file
            // downloaded. The SPEC download flag is not consulted.
            get
            {
                //하류
                if (!this.hdata.IsBLCFileDownLoad)
                {
                    return false;
                }

                //평가계
                foreach (OptionData option in this)
                {
                    if (!option.IsBLCFileDownLoad)
                    {
                        return false;
                    }
                }

                return true;
            }
            set
            {
                // The setter also overwrites IsSPECFileDownLoad, then applies the same value to
                // the downstream entry and every dam.
                this.isSPECFileDownLoad = value;

                //하류
                this.hdata.IsBLCFileDownLoad = value;

                foreach (OptionData option in this)
                {
                    option.IsBLCFileDownLoad = value;
                }
            }
        }

        public RiverSet Parent
        {
            get { return parent; }
        }

        public ImitationMode Mode
        {
            get { return parent.NData.Mode; }
        }

        /// <summary>
        /// 선행 강우 효과
        /// </summary>
        public virtual Forecasting Forecasting
        {
            get { return forecasting; }
            set { forecasting = value; }
        }

        /// <summary>
        /// 모의 시작 시간
        /// </summary>
        public virtual SimpleDateTime StartTime
        {
            get { return startTime; }
            set 
            {
                startTime = value;
                // Minutes are rounded down to the time unit: with 10, 47 becomes 40; with 30, 47
                // becomes 30; with 60, they become 0. Other units leave the minutes unchanged.
                switch (timeUnit)
                {
                    case 10:
                        startTime.Minute = startTime.Minute / 10 * 10;
                        break;
                    case 30: 
                        startTime.Minute = startTime.Minute / 30 * 30;
                        break;
                    case 60:
                        startTime.Minute = 0;
                        break;
                }

                // The end time is moved to the rounded start plus totalHour. With the default 192,
                // a start of 1 day 09:00 gives an end of 9 days 09:00.
                endTime.Date = startTime.Date.AddHours(totalHour);
            }
        }

        /// <summary>
        /// 모의 현재 시간
        /// </summary>
        public virtual SimpleDateTime CurrentTime
        {
            get { return currentTime; }
            set
            {
                currentTime = value;

                // Every forecast collection receives the same value; each one syncs its single
                // entry and raises its own CurrentTimeChanged event.
                for (int i = 0; i < HData.ForecastRainfall.Length; i++)
                {
                    HData.ForecastRainfall[i].CurrentTime = value;
                }

                foreach (OptionData data in this)
                {
                    data.ForecastRainfall.CurrentTime = value;
                }
            }
        }

        /// <summary>
        /// 모의 종료 시간
        /// </summary>
        public virtual SimpleDateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public virtual bool IsUnityPart
        {
            get { return this.isUnityPart; }
            set { this.isUnityPart = value; }
        }

        /// <summary>
        /// 레이더 강우 사용여부
        /// </summary>
        public virtual bool IsRDS
        {
            get { return this.isRDS; }
            set { this.isRDS = value; }
        }

        /// <summary>
        /// 전체 시간
        /// </summary>
        public virtual int TotalHour
        {
            get { return totalHour; }
            set 
            {
                this.totalHour = value;
                // The end time is replaced with a new object computed from the current start, so
                // changing TotalHour alone keeps start and end consistent.
                this.endTime = new SimpleDateTime(startTime.Date.AddHours(TotalHour));
            }
        }

        /// <summary>
        /// 분단위
        /// </summary>
        public virtual int TimeUnit
        {
            get { return timeUnit; }
            set 
            {
                // Nothing happens when the unit is unchanged, so repeating the same value does not
                // reset any hours.
                if (timeUnit != value)
                {
                    timeUnit = value;
                    // Units above 60 minutes, for example 1440, move the start and current hours
                    // to 12 and recompute the end from the new start. Minutes are left as they
                    // were.
                    if (timeUnit > DEFAULT_TIME_UNIT)
                    {
                        startTime.Hour = 12;
                        currentTime.Hour = 12;

                        this.endTime = new SimpleDateTime(startTime.Date.AddHours(TotalHour));
                    }
                }
            }
        }

        #endregion Properties

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            // Enumerates only the dam array; the downstream entry is not included in foreach over
            // a River.
            return data.GetEnumerator();
        }

        #endregion
    }



}
