/*
 * Lists the unfinished scenarios (ENDFLAG = '0') from DUBIMTBINFL in a spread sheet and lets the
 * user pick one. The indexer setter is the entry point: it stores the provider, builds the
 * filtered list with RunListQuery and binds it, so it must run before any selection. Picking a
 * row, by button or by RandomInitData, builds an InitData from that row and downloads and extracts
 * that scenario's files. A button pick can also offer to record the user as the scenario's KEYID.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using COSFIM;
using COSFIM.Provider;
using COSFIM.IO.SPEC;

namespace COSFIMSimulator.Forms
{
    /// <summary>
    /// 시나리오 목록
    /// </summary>
    internal partial class SimulListForm : BaseForm
    {
        /// <summary>
        /// Names follow the row indices that RunListQuery fills (0 to 6), and the sort string is
        /// built from them. RSTARTDT is added later as index 7. The sheet shows only the first six
        /// columns, so SEQNO, RATIO and RSTARTDT stay in the table but are hidden.
        /// </summary>
        private string[] columnNames = new string[] { "수계", "구분", "시작", "총연산시간", "이력", "SEQNO", "RATIO" };

        /// <summary>
        /// Bound table for the sheet. Sorting replaces it with a sorted copy, so row indices in the
        /// sheet and in this table stay aligned.
        /// </summary>
        private DataTable m_SimulList;
        private InitData initData;
        private BaseProvider provider;

        /// <summary>
        /// 생성자
        /// </summary>
        public SimulListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies each query row into a new table, translating codes to basin and dam names from
        /// the spec files and skipping rows that fail the power, end-time or start-time checks.
        /// </summary>
        private DataTable RunListQuery()
        {
            DataTable dataTable = provider.SingleSelectQuery(string.Format("select HYDCD, DAMCD, STARTDT, RSTARTDT, TOTHR, HISTORY, SEQNO, RATIO from {0} where ENDFLAG = '0'", "DUBIMTBINFL"), "시나리오 목록");
            DataTable table = new DataTable();

            for (int i = 0; i < columnNames.Length; i++)
            {
                table.Columns.Add(columnNames[i]);
            }
            table.Columns.Add("RSTARTDT", typeof(DateTime));

            BasinSPECReader basinReader = new BasinSPECReader("C:\\COSFIM\\GUI\\basin.spec");
            DamSPECReader damReader = new DamSPECReader("C:\\COSFIM\\GUI\\dam.spec");

            // In simulation mode, a row is dropped once its scaled run has ended (see
            // IsEndSenario).
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Simul 중에 종료 시간이 지난 시나리오는 제외
                if (provider.IsSimul && IsEndSenario(SimpleDateTime.Parse(dataTable.Rows[i]["RSTARTDT"].ToString()).Date, Convert.ToInt32(dataTable.Rows[i]["TOTHR"]), Convert.ToDouble(dataTable.Rows[i]["RATIO"])))
                    continue;

                string damCode = dataTable.Rows[i]["DAMCD"].ToString();
                string hydCode = dataTable.Rows[i]["HYDCD"].ToString();

                // In simulation, provider.Power decides whether the basin code or the dam code
                // must be in PowerList. Any other Power value keeps the row. Outside simulation,
                // the dam code is always checked.
                if (provider.IsSimul)
                {
                    switch (provider.Power)
                    {
                        case Power.Hydraulic:
                            if (!IsPower(hydCode))
                                continue;
                            break;
                        case Power.Dam:
                            if (!IsPower(damCode))
                                continue;
                            break;
                    }
                }
                else if (!IsPower(damCode))
                {
                    continue;
                }

                DataRow row = table.NewRow();
                row[0] = GetWaterSystemName(basinReader, hydCode);
                // A dam code equal to the basin code is shown as 하류 instead of a dam name.
                if (damCode == hydCode)
                    row[1] = "하류";
                else
                    row[1] = GetDamName(damReader, damCode);
                row[2] = SimpleDateTime.Parse(dataTable.Rows[i]["STARTDT"].ToString()).Date;
                row[3] = dataTable.Rows[i]["TOTHR"];
                row[4] = dataTable.Rows[i]["HISTORY"];
                row[5] = dataTable.Rows[i]["SEQNO"];
                row[6] = dataTable.Rows[i]["RATIO"];

                DateTime rWriteTime = SimpleDateTime.Parse(dataTable.Rows[i]["RSTARTDT"].ToString()).Date;

                // Rows whose real start lies after the local clock (DateTime.Now, not the
                // provider's time) are left out.
                if (DateTime.Now < rWriteTime)
                    continue;

                row[7] = rWriteTime;
                table.Rows.Add(row);
            }

            // With nothing left, the user is told and the form is closed, but the empty table is
            // still returned and bound.
            if (table.Rows.Count == 0)
            {
                Util.InfoMessage("가능한 목록이 없습니다.");
                Close();
            }

            return table;
        }

        /// <summary>
        /// The run lasts totalHour / ratio hours of real time from realStart. For example, 24 hours
        /// at ratio 2 ends 12 hours after realStart. The check compares against the provider's
        /// clock.
        /// </summary>
        private bool IsEndSenario(DateTime realStart, int totalHour, double ratio)
        {
            return provider.GetCurrentDateTime() > realStart.AddHours(totalHour / ratio);
        }

        private bool IsPower(string DAMCD)
        {
            foreach (string damcd in provider.PowerList)
            {
                if (damcd == DAMCD)
                    return true;
            }

            return false;
        }

        internal static string GetWaterSystemName(BasinSPECReader reader, string code)
        {
            foreach (BasinSPECData data in reader.List)
            {
                // Basin codes are right-padded with '0' to seven characters before comparing; for
                // example, 10 matches "1000000". No match gives an empty name.
                if (data.Code.ToString().PadRight(7, '0') == code)
                    return data.Name;
            }

            return string.Empty;
        }

        internal static string GetDamName(DamSPECReader reader, string code)
        {
            foreach (DamSPECData data in reader.List)
            {
                if (data.Code.ToString() == code)
                    return data.Name;
            }

            return string.Empty;
        }

        private void CellCenterAlignment()
        {
            foreach (FarPoint.Win.Spread.Column column in sheet.ActiveSheet.Columns)
            {
                column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Cycles the column's indicator None → Ascending → Descending → None.
        /// </summary>
        private void SetSortIndicator(int column)
        {
            FarPoint.Win.Spread.SheetView sheet = this.sheet.ActiveSheet;

            FarPoint.Win.Spread.Model.SortIndicator indicator = sheet.GetColumnSortIndicator(column);

            switch (indicator)
            {
                case FarPoint.Win.Spread.Model.SortIndicator.None:
                    indicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
                    break;
                case FarPoint.Win.Spread.Model.SortIndicator.Ascending:
                    indicator = FarPoint.Win.Spread.Model.SortIndicator.Descending;
                    break;
                case FarPoint.Win.Spread.Model.SortIndicator.Descending:
                    indicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                    break;
            }

            sheet.SetColumnSortIndicator(column, indicator);
        }

        #region 문서 보기

        private void sheet_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Column 5 is the 선택 button column. The row becomes the selection and the form closes
            // with OK.
            if (e.Column == 5)
            {
                initData = SetInitData(e.Row);
                RegisterKeyID();

                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Only column-header double-clicks sort. After advancing the clicked column's indicator,
        /// every non-None indicator among the named columns joins the sort string, for example "수계
        /// ASC,시작 DESC".
        /// </summary>
        private void sheet_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (!e.ColumnHeader)
                return;

            if (e.Column < 12)
            {
                bool allClear = true;
                string sortInfo = string.Empty;

                SetSortIndicator(e.Column);

                DataView view = new DataView(m_SimulList);

                for (int i = 0; i < columnNames.Length; i++)
                {
                    FarPoint.Win.Spread.Model.SortIndicator descIndicator = sheet.ActiveSheet.GetColumnSortIndicator(i);

                    if (descIndicator == FarPoint.Win.Spread.Model.SortIndicator.None)
                        continue;

                    if (!allClear)
                        sortInfo += ",";

                    if (descIndicator == FarPoint.Win.Spread.Model.SortIndicator.Descending)
                        sortInfo += string.Format("{0} DESC", columnNames[i]);
                    else if (descIndicator == FarPoint.Win.Spread.Model.SortIndicator.Ascending)
                        sortInfo += string.Format("{0} ASC", columnNames[i]);

                    allClear = false;
                }

                view.Sort = sortInfo;

                if (view != null)
                {
                    // The sorted copy becomes the data source. ColumnCount is set back to 6
                    // because rebinding brings back the hidden columns.
                    m_SimulList = view.ToTable();
                    sheet.ActiveSheet.DataSource = m_SimulList;
                    sheet.ActiveSheet.ColumnCount = 6;
                }
            }
        }

        /// <summary>
        /// If the selected scenario has no KEYID, the user is asked whether to register as
        /// representative. Yes writes provider.ID with single quotes doubled. Any exception is
        /// swallowed, so the selection still completes.
        /// </summary>
        private void RegisterKeyID()
        {
            try
            {
                DataTable dataTable = provider.SingleSelectQuery(string.Format("select KEYID from {0} where SEQNO = {1}", "DUBIMTBINFL", initData.SEQNO), "newTable");

                if (dataTable.Rows.Count > 0)
                {
                    string keyId = dataTable.Rows[0]["KEYID"].ToString();
                    if (string.IsNullOrEmpty(keyId) && DialogResult.Yes == Util.YesNoMessage("대표자로 등록 합니까?"))
                    {
                        provider.SingleUpdateQuery(string.Format("update {0} set KEYID = '{1}' where SEQNO = {2}", "DUBIMTBINFL", (Convert.ToString(provider.ID) ?? string.Empty).Replace("'", "''"), initData.SEQNO));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// A single row is always chosen. Otherwise a row in [0, RowCount) is picked with a
        /// generator seeded from the clock ticks.
        /// </summary>
        internal void RandomInitData()
        {
            if (sheet.ActiveSheet.RowCount == 1)
            {
                initData = SetInitData(0);
                return;
            }

            Random random = new Random((int)DateTime.Now.Ticks);
            initData = SetInitData(random.Next(0, sheet.ActiveSheet.RowCount));
        }

        /// <summary>
        /// SEQNO, Ratio and RSTARTDT come from the bound table's hidden columns, while the shown
        /// values come from the cells. This relies on the row index matching in both. The scenario
        /// is then downloaded to data.zip and extracted into the application data folder before
        /// returning.
        /// </summary>
        private InitData SetInitData(int row)
        {
            InitData initData = new InitData();
            initData.SEQNO = (sheet.ActiveSheet.DataSource as DataTable).Rows[row][5].ToString();
            initData.WaterSystemName = sheet.ActiveSheet.Cells[row, 0].Text;
            initData.DamName = sheet.ActiveSheet.Cells[row, 1].Text;
            initData.Start = new SimpleDateTime(Convert.ToDateTime(sheet.ActiveSheet.Cells[row, 2].Value));
            initData.TotalHour = Convert.ToInt32(sheet.ActiveSheet.Cells[row, 3].Text);
            initData.Ratio = Convert.ToDouble((sheet.ActiveSheet.DataSource as DataTable).Rows[row]["Ratio"]);
            initData.RealStart = new SimpleDateTime(Convert.ToDateTime((sheet.ActiveSheet.DataSource as DataTable).Rows[row]["RSTARTDT"]));

            provider.SenarioFileDownLoad(initData.SEQNO, Path.Combine(Define.ApplicationData, "data.zip"));

            DRARODOR.Compress.ZipWrapper.Extract(Path.Combine(Define.ApplicationData, "data.zip"), Define.ApplicationData);

            return initData;
        }

        public InitData SelectData
        {
            get { return initData; }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // A value that is not a BaseProvider leaves provider null.
                provider = value as BaseProvider;

                m_SimulList = RunListQuery();
                sheet.ActiveSheet.DataSource = m_SimulList;
                sheet.ActiveSheet.ColumnCount = 6;

                CellCenterAlignment();
            }
        }
    }
}
