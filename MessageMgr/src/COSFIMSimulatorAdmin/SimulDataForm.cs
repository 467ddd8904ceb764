using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DRARODOR.Data;
using DRARODOR.Forms;

using COSFIM.Data;
using COSFIM.IO;
using COSFIM.Provider;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 수행 전 수문자료 편집 창: 작업 폴더(C:\COSFIM\WRKSPACE\)에 놓인 현재 댐의 {FileCode}MF.DAT(/MF.DAM)를
    /// 표(자료 종류마다 한 쪽)로 보여 준다. 고친 값은 Commit 으로 같은 파일에 다시 쓰며, 관리자 SimulProcess 가
    /// 수행할 때 그 파일을 읽는다. [0]=River, [1]=BaseProvider.
    /// </summary>
    internal class SimulDataForm : BaseForm
    {
        /// <summary>
        /// 자료 파일이 있는 작업 폴더
        /// </summary>
        protected const string WorkSpace = @"C:\COSFIM\WRKSPACE\";

        protected TabControl tabControl;
        private BaseOptionData data;
        private DataSet dataSet;
        private SimpleDateTime start;
        private SimpleDateTime end;

        public SimulDataForm()
            : base(2)
        {
            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabControl);
            this.ClientSize = new Size(720, 606);
            this.Text = "수문자료 편집";
        }

        /// <summary>
        /// 읽은 자료(표마다 한 자료 종류)
        /// </summary>
        public DataSet DataSet
        {
            get { return this.dataSet; }
        }

        /// <summary>
        /// river 의 현재 댐 자료를 작업 폴더에서 읽어 표에 묶는다. 기간은 파일 첫 줄("yyyy MMddHHmm MMddHHmm")의
        /// 시작과 끝이어서, 저장하면 파일의 모든 시각이 그대로 남는다.
        /// </summary>
        protected void LoadData(River river, bool dataPeriod = false)
        {
            this.data = river.CurrentData;
            string[] head = File.ReadAllLines(WorkSpace + this.data.FileCode + "MF.DAT")[0].Trim('\uFEFF', ' ')
                .Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            DateTime startDate = DateTime.ParseExact(head[0] + head[1], "yyyyMMddHHmm", null);
            DateTime endDate = DateTime.ParseExact(head[0] + head[2], "yyyyMMddHHmm", null);
            if (endDate < startDate) endDate = endDate.AddYears(1);
            this.start = new SimpleDateTime(startDate);
            this.end = new SimpleDateTime(endDate);
            if (dataPeriod)
            {
                // 주 창의 검색: 수행(SimulProcess.OnQuery)이 읽는 것과 같은 댐 자료의 기간으로 읽어, 고친 값이 모형에 들어간다.
                this.start = this.data.StartTime;
                this.end = this.data.EndTime;
            }

            FileProviderWrapper provider = new FileProviderWrapper(WorkSpace, this.start, this.end,
                river.TimeUnit, PeriodCalc.ReadDBCode(this.data), this.data.FileCode);
            this.dataSet = provider.DataSet;

            // Mono 의 TabControl 은 포커스를 가진 표가 든 쪽을 지우면 없는 쪽을 그리다 예외로 프로그램이 죽으므로(다시 검색할 때),
            // 지우기 전에 포커스를 TabControl 로 옮긴다.
            this.ActiveControl = this.tabControl;
            this.tabControl.TabPages.Clear();
            foreach (DataTable table in this.dataSet.Tables)
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.DataSource = table;

                TabPage page = new TabPage(table.TableName);
                page.Controls.Add(grid);
                this.tabControl.TabPages.Add(page);

                // 첫 열은 시각이므로 고치지 못하게 한다.
                if (grid.Columns.Count > 0)
                {
                    grid.Columns[0].ReadOnly = true;
                }
            }
            this.Text = string.Format("수문자료 편집 - {0} ({1}MF.DAT)", this.data.Name, this.data.FileCode);
        }

        /// <summary>
        /// 표에서 고친 값을 현재 댐의 {FileCode}MF.DAT(하류의 발전댐 자료는 MF.DAM)로 작업 폴더에 쓴다.
        /// 읽은 자료가 없으면 아무것도 하지 않는다. 다른 스레드에서 불러도 된다.
        /// </summary>
        public void Commit()
        {
            if (this.dataSet == null) return;

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.Commit));
                return;
            }

            foreach (TabPage page in this.tabControl.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    DataGridView grid = control as DataGridView;
                    if (grid != null)
                    {
                        grid.EndEdit();
                        // 고친 행은 행 편집이 끝나야 표의 현재 값이 되므로 그것도 끝낸다.
                        grid.BindingContext[grid.DataSource].EndCurrentEdit();
                    }
                }
            }
            this.dataSet.AcceptChanges();

            DataWriter writer = new DataWriter(WorkSpace + this.data.FileCode + "MF.DAT", this.start, this.end);
            writer.DataSet = this.dataSet;
            writer.Write();

            if (this.data is HOptionData && (this.data as HOptionData).PowerDam.DamArray.Length != 0)
            {
                DamWriter damWriter = new DamWriter(WorkSpace + this.data.FileCode + "MF.DAM", this.start, this.end);
                damWriter.DataSet = this.dataSet;
                damWriter.Write();
            }
        }

        /// <summary>
        /// [0]=River, [1]=BaseProvider. 접속 정보를 넣으면 자료를 읽는다.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                if (index == 1 && base[0] is River)
                {
                    try
                    {
                        LoadData(base[0] as River, true);
                    }
                    catch (Exception ex)
                    {
                        TraceWriter(ex);
                        MessageBox.Show("수문자료 파일을 읽지 못했습니다.\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
