/*
 * Prepares the input files for an external model run and reports progress around it. PreProcess
 * runs InputSave, which uses a ProcessWriter to write the option files and then calls SubDatSave
 * once per option data set. SubDatSave queries hydrologic data through the provider and writes the
 * MF data file (one file per ESP member when ESP forecasting is on), the FW.TID file and, for H
 * data with power dams, an MF.DAM file. Progress from the writer and from each step goes out
 * through OnProgressProcess. PostProcess reports completion at 90 percent.
 */
using System;
using System.Data;
using System.Diagnostics;
using DRARODOR.Data;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.Provider;

namespace COSFIM.Process
{
    public class Process : DRARODOR.Process.Process
    {
        /// <summary>
        /// Each ProcessWriter created in InputSave receives this set, and the RiverSet setter can
        /// swap it between runs.
        /// </summary>
        private RiverSet riverSet;
        private BaseProvider connector;
        /// <summary>
        /// ProcessWriter writes option files inside this folder, but GetHeadPath keeps only the
        /// part before the last separator, so whether data files share that folder depends on a
        /// trailing separator.
        /// </summary>
        private readonly string folderPath;

        protected string FolderPath
        {
            get { return folderPath; }
        }

        public Process(string folderPath, RiverSet riverSet, BaseProvider connector)
        {
            this.folderPath = folderPath;
            // The base process is pointed at a fixed model executable path.
            base.FileName = "C:\\COSFIM\\BIN\\cosfim.exe";
            this.riverSet = riverSet;
            this.connector = connector;
        }

        public RiverSet RiverSet
        {
            set { riverSet = value; }
        }

        /// <summary>
        /// Any failure is traced and replaced by a general database failure exception, so callers
        /// lose the inner exception and see only the trace output.
        /// </summary>
        public void InputSave()
        {
            try
            {
                // A single water system saves the current river's data; a multi-system set saves
                // data in the NDANORD order.
                if (!riverSet.IsMultiWaterSystem())
                {
                    River river = riverSet.CurrentRiver;
                    ProcessWriter writer = new ProcessWriter(riverSet, connector);
                    writer.FileWrite += FileWrite;
                    writer.Write(folderPath);
                    NDamData nData = river.Parent.NData;

                    // Single mode saves only the current data set. Otherwise the H data is saved
                    // first, followed by each dam in index order.
                    if (river.IsSingleMode())
                    {
                        base.Percent = 20;
                        base.Description = string.Format("{0} 데이터 파일을 생성하고 있습니다.\n", river.CurrentData.Name);
                        OnProgressProcess(this);
                        SubDatSave(river.CurrentData);
                        base.Percent = 50;
                        base.Description = string.Format("{0} 데이터 파일의 생성이 완료 되었습니다.\n", nData.Number.ToString());
                        OnProgressProcess(this);
                        base.Description = "모형 수행을 시작 합니다.\r\n";
                        OnProgressProcess(this);
                    }
                    else
                    {
                        base.Description = string.Format("{0} 데이터 파일을 생성하고 있습니다.\n", river.HData.Name);
                        OnProgressProcess(this);
                        SubDatSave(river.HData);
                        base.Percent = 20;
                        base.Description = string.Format("{0} 데이터 파일의 생성이 완료 되었습니다.\n", river.HData.Name);
                        OnProgressProcess(this);

                        // Percent is 20 + damIndex * 10, so dams 0, 1 and 2 report 20, 30 and 40.
                        // The first dam therefore repeats the 20 already reported for the H data.
                        for (int damIndex = 0; damIndex < river.DamCount; damIndex++)
                        {
                            BaseOptionData damData = river.Data[damIndex];
                            base.Description = string.Format("{0} 데이터 파일을 생성하고 있습니다.\n", damData.Name);
                            OnProgressProcess(this);
                            SubDatSave(damData);
                            base.Percent = 20 + damIndex * 10;
                            base.Description = string.Format("{0} 데이터 파일의 생성이 완료 되었습니다.\n", damData.Name);
                            OnProgressProcess(this);
                        }

                        base.Description = "모형 수행을 시작 합니다.\n";
                        OnProgressProcess(this);
                    }
                }
                else
                {
                    // With an empty order nothing is written, not even option files, and the
                    // method returns without a progress report.
                    if (riverSet.NDANORD.Count == 0)
                    {
                        return;
                    }

                    // The order list goes to the fixed blc folder, and riverSet.TimeInit runs
                    // before the option files are written.
                    DRARODOR.IO.StreamWriter orderWriter = new DRARODOR.IO.StreamWriter("C:\\COSFIM\\blc\\NDAM.ORD");
                    orderWriter.Write(riverSet.NDANORD.ToString());
                    riverSet.TimeInit();

                    ProcessWriter writer = new ProcessWriter(riverSet, connector);
                    writer.FileWrite += FileWrite;
                    writer.Write(folderPath);

                    // The division is an integer division before conversion. With 3 entries the
                    // step is 33, giving 33, 66 and 99; with 7 entries it is 14, ending at 98.
                    double step = 100 / riverSet.NDANORD.Count;
                    for (int orderIndex = 0; orderIndex < riverSet.NDANORD.Count; orderIndex++)
                    {
                        // Order entries without option data are skipped, but their step is still
                        // counted in the percent of later entries.
                        BaseOptionData optionData = riverSet.GetOptionData(riverSet.NDANORD[orderIndex]);
                        if (optionData != null)
                        {
                            base.Percent = (int)step * (orderIndex + 1);
                            base.Description = string.Format("{0} 데이터 파일을 생성하고 있습니다.\n", optionData.Name);
                            OnProgressProcess(this);
                            SubDatSave(optionData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("{0}\n{1}", ex.StackTrace, ex.Message, "수문자료 조회 실패."));
                throw new Exception("데이터 베이스 조회가 실패 했습니다.");
            }
        }

        /// <summary>
        /// The base hook runs InputSave, so all input files exist before the model executes.
        /// </summary>
        protected override void PreProcess()
        {
            InputSave();
        }

        protected override void PostProcess()
        {
            base.Percent = 90;
            base.Description = "모형 수행이 완료 되었습니다.\n";
            OnProgressProcess(this);
        }

        /// <summary>
        /// The data window runs from data.StartTime to an end time chosen here. ESP forecasting and
        /// plain simulation forecasting use EndTime, other forecasting uses CurrentTime, and
        /// simulation mode on the parent always forces EndTime.
        /// </summary>
        private void SubDatSave(BaseOptionData data)
        {
            SimpleDateTime endTime = null;

            if (data.EnableForecastingN)
            {
                endTime = data.EndTime;
                // The period's data set is cleared before the observed query below fills it.
                data.Period.DataSet = null;
            }
            else if (data.Forecasting == Forecasting.Simulation)
            {
                endTime = data.EndTime;
            }
            else
            {
                endTime = data.CurrentTime;
            }

            if (data.Parent.Mode == ImitationMode.Simulation)
            {
                endTime = data.EndTime;
            }

            if (data.EnableForecastingN)
            {
                try
                {
                    // The observed part runs from StartTime to CurrentTime. Each ESP member then
                    // supplies the remainder of the window.
                    OnQuery(data.StartTime, data.CurrentTime, data, data.TimeUnit);
                }
                catch (Exception ex)
                {
                    throw new Exception("수문자료 조회가 실패 했습니다.", ex);
                }

                // The observed rows are copied so they remain available after each ESP query
                // reloads the period's data.
                DataSet observed = data.Period.DataSet.Copy();
                DataRowCollection[] observedRows = new DataRowCollection[observed.Tables.Count];
                for (int tableIndex = 0; tableIndex < observed.Tables.Count; tableIndex++)
                {
                    observedRows[tableIndex] = observed.Tables[tableIndex].Rows;
                }

                for (int espIndex = 0; espIndex < data.ESPList.Count; espIndex++)
                {
                    ESP esp = data.ESPList[espIndex];
                    DateTime espDate = esp.Current.Date;
                    // The ESP window covers TotalHour minus the observed span. For example, with
                    // TotalHour 72 and start and current dates 24 hours apart, the window ends 48
                    // hours after the member's date.
                    SimpleDateTime espEnd = new SimpleDateTime(espDate.AddHours(data.TotalHour - (data.CurrentTime.Date - data.StartTime.Date).TotalHours));

                    try
                    {
                        OnQuery(esp.Current, espEnd, data, data.TimeUnit);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("수문자료 조회가 실패 했습니다.", ex);
                    }

                    string filePath = null;
                    // Member 0 writes MF.DAT, and members 1, 2 and so on write MF_01.DAT,
                    // MF_02.DAT and onward.
                    if (espIndex == 0)
                    {
                        filePath = GetHeadPath(folderPath, data.FileCode) + "MF.DAT";
                    }
                    else
                    {
                        filePath = GetHeadPath(folderPath, data.FileCode) + string.Format("MF_{0}.DAT", espIndex.ToString("00"));
                    }

                    DataWriter dataWriter = new DataWriter(filePath, data.StartTime, endTime);

                    // This step assumes each ESP query yields tables in the same count and order
                    // as the observed copy. Inserting each observed row at its own index places
                    // the observed history ahead of the member's rows, in their original order.
                    for (int tableIndex = 0; tableIndex < observed.Tables.Count; tableIndex++)
                    {
                        DataTable table = data.Period.DataSet.Tables[tableIndex];
                        for (int rowIndex = 0; rowIndex < observedRows[tableIndex].Count; rowIndex++)
                        {
                            DataRow row = table.NewRow();
                            row.ItemArray = observedRows[tableIndex][rowIndex].ItemArray;
                            table.Rows.InsertAt(row, rowIndex);
                        }
                    }

                    dataWriter.DataSet = data.Period.DataSet;
                    dataWriter.Write();
                }
            }
            else
            {
                try
                {
                    OnQuery(data.StartTime, endTime, data, data.TimeUnit);
                }
                catch (Exception ex)
                {
                    throw new Exception("수문자료 조회가 실패 했습니다.", ex);
                }

                DataWriter dataWriter = new DataWriter(GetHeadPath(folderPath, data.FileCode) + "MF.DAT", data.StartTime, endTime);
                dataWriter.DataSet = data.Period.DataSet;
                dataWriter.Write();
            }

            // The TID file covers StartTime to CurrentTime and takes whatever the period holds
            // last, which in ESP mode is the final member's data.
            TIDWriter tidWriter = new TIDWriter(GetHeadPath(folderPath, data.FileCode) + "FW.TID", data.StartTime, data.CurrentTime);
            tidWriter.DataSet = data.Period.DataSet;
            tidWriter.Write();

            // A dam file is written only for H option data that has at least one power dam.
            if (data is HOptionData && (data as HOptionData).PowerDam.DamArray.Length != 0)
            {
                DamWriter damWriter = new DamWriter(GetHeadPath(folderPath, data.FileCode) + "MF.DAM", data.StartTime, endTime);
                damWriter.DataSet = data.Period.DataSet;
                damWriter.Write();
            }
        }

        /// <summary>
        /// Only the index of the last separator is found on a backslash-normalised copy; the
        /// substring itself is cut from the original string. For example, "C:\WORK\RUN" with header
        /// "AB" gives "C:\WORK\AB", while "C:\WORK\RUN\" gives "C:\WORK\RUN\AB". With no separator
        /// at all, the result is "\AB".
        /// </summary>
        private string GetHeadPath(string folderPath, string header)
        {
            string directory = folderPath.Substring(0, Math.Max(0, folderPath.Replace('/', '\\').LastIndexOf('\\')));
            return string.Format("{0}\\{1}", directory, header);
        }

        /// <summary>
        /// Every data query passes through this virtual method, so a subclass can change how the
        /// period is filled.
        /// </summary>
        protected virtual void OnQuery(SimpleDateTime start, SimpleDateTime current, BaseOptionData data, int timeInterval)
        {
            data.Period.Query(connector, start, current, data, timeInterval);
        }

        /// <summary>
        /// Writer progress is re-raised as process progress with the same percent and text.
        /// </summary>
        private void FileWrite(object sender, FileWriteEventArgs e)
        {
            DRARODOR.Process.ProcessEventArgs args = new DRARODOR.Process.ProcessEventArgs(this);
            args.Percent = e.Percent;
            args.Description = e.Text;
            OnProgressProcess(args);
        }
    }
}
