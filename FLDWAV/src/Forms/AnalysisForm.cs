/*
 * Shows one record of a .REP result file in the designer-built 4-by-6 grid, filling only columns
 * 1, 3 and 5. A River must be assigned through the indexer before RefreshResult is called.
 * RefreshResult takes its file name, start time and timing values from that river.
 */
using DRARODOR.Data;
using DRARODOR.Forms;
using FLDWAV.Data;
using FLDWAV.IO;
using FLDWAV.Core.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FLDWAV.Forms
{
    partial class AnalysisForm : BaseForm
    {
        #region 필드

        /// <summary>
        /// Set only through the indexer. RefreshResult reads FileCode, Start, PreTime and TimeUnit
        /// from it.
        /// </summary>
        private River river;

        #endregion

        #region 생성자

        public AnalysisForm()
        {
            InitializeComponent();

            Icon = Resources.Info;
        }

        #endregion

        #region 속성

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;
                // Assigning a value that is not a River sets this field to null.
                river = value as River;
            }
        }

        #endregion

        #region 메서드

        public void RefreshResult(int number)
        {
            // The file is looked up by the river's file code in a fixed workspace folder. When it
            // is absent, the grid keeps its previous values.
            string fileName = string.Format("{0}{1}.REP", "C:\\COSFIM\\WRKSPACE\\", river.FileCode);

            if (File.Exists(fileName) == true)
            {
                RepReader reader = new RepReader(fileName);

                RepData data = reader[number];

                sheet_Analyze.ActiveSheet.Cells[1, 1].Text = data.SEC.ToString();
                sheet_Analyze.ActiveSheet.Cells[2, 1].Text = data.LOCATION.ToString();
                sheet_Analyze.ActiveSheet.Cells[3, 1].Text = data.ISSharp == true ? "○" : "X";

                sheet_Analyze.ActiveSheet.Cells[1, 3].Text = data.BOTTOM.ToString();
                sheet_Analyze.ActiveSheet.Cells[2, 3].Text = data.MAXWSEL.ToString();
                // The offset is PreTime / (60 / TimeUnit). For example, PreTime 120 with TimeUnit
                // 10 gives 20, so a TIME_MAX_WSEL of 25 shows Start plus 5 hours.
                sheet_Analyze.ActiveSheet.Cells[3, 3].Text = ToDateString(river.Start, river.PreTime / (60 / river.TimeUnit), data.TIME_MAX_WSEL).ToString();

                sheet_Analyze.ActiveSheet.Cells[1, 5].Text = data.MAXFLOW.ToString();
                sheet_Analyze.ActiveSheet.Cells[2, 5].Text = data.MAXVEL.ToString();
                sheet_Analyze.ActiveSheet.Cells[3, 5].Text = ToDateString(river.Start, river.PreTime / (60 / river.TimeUnit), data.TIME_MAX_FLOW).ToString();
            }
        }

        private string ToDateString(DateTime startDate, int preCount, double value)
        {
            // A time earlier than the offset prints as "-" instead of a date.
            double diff = value - preCount;

            if (diff < 0)
                return "-";

            return startDate.AddHours(diff).ToString("MM/dd HH:mm");
        }

        #endregion
    }
}
