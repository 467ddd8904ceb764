using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using COSFIM.Data;

namespace COSFIMSimulator.Forms
{
    /// <summary>
    /// 개별연습을 시작하기 전에 시나리오의 수문자료를 미리 보여 주고 시계 배율을 정하는 대화상자.
    /// DataSource 의 DataSet 은 옵션자료 이름(DataSetName)마다 하나, 표마다 한 탭입니다.
    /// </summary>
    internal class InitDataForm : Form
    {
        private readonly TabControl tabControl = new TabControl();
        private readonly NumericUpDown numericRatio = new NumericUpDown();
        private River river;
        private List<DataSet> dataSource;

        public InitDataForm()
        {
            Text = "훈련 자료 미리보기";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 420);

            tabControl.SetBounds(8, 8, 624, 364);
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(tabControl);

            Label label = new Label { Text = "배율 (실제시간:모의시간) 1:", AutoSize = true, Location = new Point(10, 386), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            numericRatio.SetBounds(190, 382, 70, 21);
            numericRatio.Minimum = 2;
            numericRatio.Maximum = 1000;
            numericRatio.Value = 60;
            numericRatio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Controls.Add(label);
            Controls.Add(numericRatio);

            Button ok = new Button { Text = "시작", DialogResult = DialogResult.OK, Location = new Point(470, 382), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(555, 382), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// 훈련할 수계
        /// </summary>
        public River River
        {
            get { return river; }
            set { river = value; }
        }

        /// <summary>
        /// 미리 볼 자료 (옵션자료 이름이 DataSetName 인 DataSet 들)
        /// </summary>
        public List<DataSet> DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                tabControl.TabPages.Clear();
                foreach (DataSet set in dataSource)
                {
                    foreach (DataTable table in set.Tables)
                    {
                        TabPage page = new TabPage(set.DataSetName + " - " + table.TableName);
                        DataGridView grid = new DataGridView
                        {
                            Dock = DockStyle.Fill,
                            ReadOnly = true,
                            AllowUserToAddRows = false,
                            AllowUserToDeleteRows = false,
                            DataSource = table
                        };
                        page.Controls.Add(grid);
                        tabControl.TabPages.Add(page);
                    }
                }
            }
        }

        /// <summary>
        /// 시계 배율 (모의시간 / 실제시간)
        /// </summary>
        public double Ratio
        {
            get { return (double)numericRatio.Value; }
            set { numericRatio.Value = (decimal)value; }
        }
    }
}
