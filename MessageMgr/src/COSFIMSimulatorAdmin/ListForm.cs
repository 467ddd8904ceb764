/*
 * Shows simulation result records in a spreadsheet grid, lets the user filter, sort, run and
 * delete them, and reports a run request to listeners through the Run event. Data enters through
 * the indexer: slot 0 supplies the river set and slot 1 the provider, which triggers the first
 * load, so slot 0 must be set first because loading resolves dam codes through the river set.
 * GetQuery builds the shared filtered SQL, RunQuery turns the raw rows into the grid's column
 * layout, and RefreshData binds the result and hides the SEQNO key column. Sorting reruns the
 * query with an order by built from the header sort indicators.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using COSFIM.Data;
using COSFIM.Provider;

using DRARODOR;
using DRARODOR.Controls;
using DRARODOR.Forms;

using FarPoint.Win.Spread.Model;

namespace COSFIMSimulatorAdmin
{
    internal partial class ListForm:BaseForm
    {
        /// <summary>
        /// Value the next "select all" click writes into every check box; it flips after each
        /// click, so clicks alternate between checking and clearing all rows.
        /// </summary>
        bool isAll = true;

        public ListForm()
        {
            InitializeComponent();                       

            // Selecting index 0 raises SelectedIndexChanged, which shows the text box and hides
            // the period control.
            comboBox_Type.SelectedIndex = 0;
        }

        public event EventHandler<RunEventArgs> Run;

        private void button_Search_Click(object sender, EventArgs e)
        {
            lock(this)RefreshData();
        }

        private void button_AllSelect_Click(object sender, EventArgs e)
        {
            for ( int i = 0; i < sheet.ActiveSheet.RowCount; i++ )
                sheet.ActiveSheet.Cells[i, 0].Value = isAll;

            isAll = !isAll;
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if ( Util.YesNoMessage("정말 삭제 하시겠습니까?") == DialogResult.Yes )
            {
                // After a checked row is removed, the rows below shift up, so i is decremented to
                // examine the row that moved into slot i. With rows 1 and 2 checked, row 1 is
                // deleted, i returns to 1 and the former row 2 is then checked there.
                for ( int i = 0; i < sheet.ActiveSheet.RowCount; i++ )
                {
                    if ( Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 0].Value) )
                    {
                        // The database row is deleted before the grid row, using the key in the
                        // hidden SEQNO column.
                        DeleteList(sheet.ActiveSheet.Cells[i, SEQNO_COLUMN_INDEX].Value.ToString());
                        sheet.ActiveSheet.Rows.Remove(i, 1);
                        i--;
                    }
                }
             
                Util.InfoMessage("삭제 완료!");
            }
        }

        private void textBox_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Enter )
                this.button_Search.PerformClick();
        }

        private void sheet1_ButtonClicked( object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e )
        {
            // A row or column of -1 means the click was not on a data cell, so it is ignored.
            if ( e.Row == -1 || e.Column == -1 ) return;

            switch ( e.Column )
            {
                // 실행
                case 7:
                    // Passes the hidden sequence number plus the river and dam names shown in
                    // columns 1 and 2.
                    OnRun(new RunEventArgs(sheet.ActiveSheet.Cells[e.Row, SEQNO_COLUMN_INDEX].Value.ToString()
                        ,sheet.ActiveSheet.Cells[e.Row,1].Value.ToString()
                        ,sheet.ActiveSheet.Cells[e.Row,2].Value.ToString()));
                    break;

                // 삭제
                case 8:
                    // Row deletion from the grid button is honoured only for a Master-power
                    // provider; for others the click does nothing.
                    if (provider.Power == Power.Master)
                    {
                        if (Util.YesNoMessage("정말 삭제 하시겠습니까?") == DialogResult.Yes)
                        {
                            DeleteList(sheet.ActiveSheet.Cells[e.Row, SEQNO_COLUMN_INDEX].Value.ToString());
                            sheet.ActiveSheet.Rows.Remove(e.Row, 1);
                            Util.InfoMessage("삭제 되었습니다.");
                        }
                    }
                    break;
            }
        }

        private void sheet_CellDoubleClick( object sender, FarPoint.Win.Spread.CellClickEventArgs e )
        {
            // Only header double-clicks sort; clicks on data cells are ignored.
            if ( !e.ColumnHeader ) return;

            // Columns 7 and 8 hold buttons and are not sortable.
            if ( e.Column < 7 )
            {
                SetSortIndicator(e.Column);
                this.RefreshData(RunSortQuery());
            }
        }

        private void comboBox_Type_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Indices 5 and 6 are the two date filters, which take a date range instead of free
            // text.
            period1.Visible = this.comboBox_Type.SelectedIndex > 4;
            this.textBox_Search.Visible = !period1.Visible;
        }

        #region Query

        private DataTable RunQuery(string query)
        {
            // The provider result holds raw codes and compact timestamps, which the loop converts
            // into display values.
            DataTable selectTable = provider.SingleSelectQuery(query, "항목");
            DataTable resultTable = new DataTable();
            resultTable.Columns.Add("선택");
            resultTable.Columns.Add("수계");
            resultTable.Columns.Add("댐");
            resultTable.Columns.Add("설명");
            resultTable.Columns.Add("응시자");
            resultTable.Columns.Add("등록일시");
            resultTable.Columns.Add("모의일시");            
            resultTable.Columns.Add("수행");
            resultTable.Columns.Add("삭제");
            // SEQNO is the tenth column, index 9, matching SEQNO_COLUMN_INDEX so it can be hidden
            // and read back later.
            resultTable.Columns.Add("SEQNO");

            foreach ( DataRow row in selectTable.Rows )
            {
                int damCode = Convert.ToInt32(row["DAMCD"]);
                BaseOptionData selectDam = GetOptionData(damCode);
                // If the full dam code matches nothing, its first two digits are tried instead, so
                // "1012000" falls back to code 10.
                if (selectDam == null)
                    selectDam = GetOptionData(Convert.ToInt32(row["DAMCD"].ToString().Substring(0,2)));

                DataRow resultRow = resultTable.NewRow();
                resultRow["수계"] = selectDam.Parent.Name;
                resultRow["댐"] = selectDam.Name;
                resultRow["설명"] = row["HISTORY"];
                resultRow["응시자"] = row["USRNM"];
                // Stored times are 12-digit strings such as "200804241050", parsed into DateTime
                // for the date-time cell columns.
                resultRow["등록일시"] = DateTime.ParseExact(row["REGDT"].ToString(), "yyyyMMddHHmm", null);
                resultRow["모의일시"] = DateTime.ParseExact(row["PTIME"].ToString(), "yyyyMMddHHmm", null);
                resultRow["SEQNO"] = row["SEQNO"];
                resultTable.Rows.Add(resultRow);
            }

                return resultTable;
        }

        private string GetQuery()
        {
            StringBuilder query = new StringBuilder(256);
            // Every condition appended below ends with "and ", so the final join clause always
            // completes the where clause.
            query.AppendFormat("select b.USRNM, c.HISTORY, a.DAMCD, a.REGDT, a.PTIME, a.SEQNO from {0} a, {1} b, {2} c where a.USRID = b.USRID and ",
                "DUBIMTRBINFL",
                "DUBUSRIF",
                "DUBIMTBINFL");

            // Users who are neither administrator nor master see only their own records.
            if (!provider.IsAdministratorOrMaster())
            {
                query.Append(string.Format("a.USRID = '{0}' and ", provider.ID));
            }
         
            switch (comboBox_Type.SelectedIndex)
            {
                // 수계
                case 1:
                    River river = riverSet.TryGetRiver(textBox_Search.Text);
                    if (river != null)
                        query.AppendFormat("c.HYDCD = '{0}' and ", river.Code.ToString().PadRight(7,'0'));
                    break;

                // 댐
                case 2:
                    BaseOptionData option = riverSet.TryGetOptionData(textBox_Search.Text);
                    if (option != null)
                    {
                        // The special option name expands into an OR list of every river's padded
                        // code instead of one dam code.
                        if (option.Name != "하류")
                        {
                            query.AppendFormat("a.DAMCD = '{0}' and ", option.DBCode.ToString().PadRight(7, '0'));
                        }
                        else
                        {
                            query.Append("(");
                            foreach ( River damRiver in riverSet )
                            {
                                query.AppendFormat("a.DAMCD = '{0}' or ", damRiver.Code.ToString().PadRight(7, '0'));
                            }

                            // Drops the trailing " or " (4 characters) left by the last loop pass,
                            // giving for rivers 10 and 20 "(a.DAMCD = '1000000' or a.DAMCD =
                            // '2000000') and ".
                            query.Remove(query.Length - 4, 4);
                            query.Append(") and ");
                        }
                    }
                    break;

                // 설명
                case 3:
                    // Single quotes are doubled so the search text stays inside the SQL string
                    // literal.
                    query.AppendFormat("c.HISTORY like '%{0}%' and ", textBox_Search.Text.Replace("'", "''"));
                    break;

                // 응시자
                case 4:
                    query.AppendFormat("b.USRNM like '%{0}%' and ", textBox_Search.Text.Replace("'", "''"));
                    break;

                // 등록일시
                case 5:
                    // The range is compared as text on 12-digit timestamps: start 2008-04-24 and
                    // end 2008-04-25 give "200804240100" to "200804252400", covering both whole
                    // days.
                    query.AppendFormat("{0} >= '{1}' and {0} <= '{2}' and ", "a.REGDT", period1.Start.ToString("yyyyMMdd0100"), period1.End.ToString("yyyyMMdd2400"));
                    break;

                // 모의일시
                case 6:
                    query.AppendFormat("{0} >= '{1}' and {0} <= '{2}' and ", "a.PTIME", period1.Start.ToString("yyyyMMdd0100"), period1.End.ToString("yyyyMMdd2400"));
                    break;
            }


            query.Append("a.SENARIONO = c.SEQNO");
            return query.ToString();
        }

        private DataTable RunQuery()
        {
            // The default order, newest registration first, is used whenever sort indicators are
            // cleared.
            string query = GetQuery() + " order by a.REGDT desc";

            return RunQuery(query);
        }

        /// <summary>
        /// Sort keys for grid columns 1 to 6, in the same order as the displayed columns.
        /// </summary>
        readonly string[] columnNames = 
        {
            "c.HYDCD", "a.DAMCD", "c.HISTORY", "b.USRNM", "a.REGDT", "a.PTIME"
        };

        private DataTable RunSortQuery()
        {
            StringBuilder query = new StringBuilder(256);
            query.Append(GetQuery());
            bool bFirst = false;

            for ( int i = 0; i < columnNames.Length; i++ )
            {
                // Grid column i+1 maps to columnNames[i]; the order by lists columns left to
                // right, so leftmost sorted columns take priority.
                SortIndicator sort = this.sheet.ActiveSheet.GetColumnSortIndicator(i+1);
                if ( sort != SortIndicator.None )
                {
                    if ( !bFirst )
                    {
                        query.Append(" order by ");
                        bFirst = true;
                    }
                    else
                        query.Append(", ");

                    query.Append(columnNames[i]);
                    if ( sort == SortIndicator.Descending )
                        query.Append(" desc");
                }
            }

            return RunQuery(query.ToString());
        }

        /// <summary>
        /// Returns the first match found across all rivers, or null if no river knows the code.
        /// </summary>
        BaseOptionData GetOptionData( int damCode )
        {
            foreach ( River river in riverSet )
            {
                BaseOptionData data = river.GetDBToData(damCode);
                if (data != null)
                {
                    return data;
                }
            }

            return null;
        }

        void DeleteList(string seqNo)
        {
            string query = string.Format("delete from DUBIMTRBINFL where SEQNO = '{0}'", seqNo);
            provider.SingleUpdateQuery(query);
        }
        #endregion

        #region Function

        void RefreshData()
        {
            // Indicators are cleared so the grid agrees with the fixed registration-date order of
            // RunQuery.
            for ( int i = 0; i < sheet.ActiveSheet.ColumnCount; i++ )
                sheet.ActiveSheet.SetColumnSortIndicator(i, FarPoint.Win.Spread.Model.SortIndicator.None);

            sheet.ActiveSheet.DataSource = RunQuery();
            EndRefresh();
        }

        void RefreshData( DataTable table )
        {
            sheet.ActiveSheet.DataSource = table;
            EndRefresh();
        }

        void EndRefresh()
        {
            // Rebinding the data source rebuilds the columns, so the key column must be hidden
            // again after every refresh.
            sheet.ActiveSheet.Columns[SEQNO_COLUMN_INDEX].Visible = false;
        }

        /// <summary>
        /// Cycles the column's indicator None, Ascending, Descending, then back to None.
        /// </summary>
        void SetSortIndicator( int column )
        {
            FarPoint.Win.Spread.SheetView sheet = this.sheet.ActiveSheet;
            FarPoint.Win.Spread.Model.SortIndicator sort = sheet.GetColumnSortIndicator(column);
            switch ( sort )
            {
                case FarPoint.Win.Spread.Model.SortIndicator.None:
                    sort = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
                    break;
                case FarPoint.Win.Spread.Model.SortIndicator.Ascending:
                    sort = FarPoint.Win.Spread.Model.SortIndicator.Descending;
                    break;
                case FarPoint.Win.Spread.Model.SortIndicator.Descending:
                    sort = FarPoint.Win.Spread.Model.SortIndicator.None;
                    break;
            }

            sheet.SetColumnSortIndicator(column, sort);
        }

        #endregion

        protected virtual void OnRun(RunEventArgs e)
        {
            if (Run != null)
                Run(this, e);
        }

        /// <summary>
        /// Index of the hidden column holding each record's database key.
        /// </summary>
        const int SEQNO_COLUMN_INDEX = 9;

        #region Public Properties

        /// <summary>
        /// Setting slot 1 loads the grid at once and hides the bulk delete button for non-Master
        /// providers.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                switch ( index )
                {
                    case 0:
                        riverSet = value as COSFIM.Data.RiverSet;
                        break;
                    case 1:
                        provider = value as BaseProvider;
                        RefreshData();
                        if (provider.Power != Power.Master)
                            button_Delete.Visible = false;
                        break;
                }
            }
        }

        #endregion
    }
}
