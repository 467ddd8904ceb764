/*
 * Lets the user pick a water system and one of its data entries, load that entry into the
 * inherited SimulDataForm editor, and commit the edits. Assigning a RiverSet to indexer slot 0
 * fills the water-system combo and selects the first item, and the selection handler then fills
 * the dam combo for that river. The load button sets the River's CurrentData to the entry named in
 * the dam combo and then calls LoadData; the save button calls Commit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using COSFIM.Data;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 수문자료 관리 창: 수계와 댐을 골라 작업 폴더(C:\COSFIM\WRKSPACE\)의 {FileCode}MF.DAT 를 읽고, 고쳐서 저장한다.
    /// 시나리오 압축 파일에 넣을 자료를 준비하는 데 쓴다. [0]=RiverSet.
    /// </summary>
    internal class DataEditForm : SimulDataForm
    {
        /// <summary>
        /// Shared by every handler, and set only through indexer slot 0.
        /// </summary>
        private RiverSet riverSet;
        private ComboBox comboBox_WaterSystem;
        private ComboBox comboBox_DamName;
        private Button button_Load;
        private Button button_Save;

        public DataEditForm()
        {
            this.comboBox_WaterSystem = new ComboBox();
            this.comboBox_DamName = new ComboBox();
            this.button_Load = new Button();
            this.button_Save = new Button();

            this.comboBox_WaterSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_WaterSystem.SetBounds(8, 8, 120, 20);
            this.comboBox_WaterSystem.SelectedIndexChanged += new EventHandler(this.comboBox_WaterSystem_SelectedIndexChanged);
            this.comboBox_DamName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_DamName.SetBounds(136, 8, 120, 20);
            this.button_Load.Text = "불러오기";
            this.button_Load.SetBounds(264, 6, 75, 23);
            this.button_Load.Click += new EventHandler(this.button_Load_Click);
            this.button_Save.Text = "저장";
            this.button_Save.SetBounds(345, 6, 75, 23);
            this.button_Save.Click += new EventHandler(this.button_Save_Click);

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 36;
            top.Controls.Add(this.comboBox_WaterSystem);
            top.Controls.Add(this.comboBox_DamName);
            top.Controls.Add(this.button_Load);
            top.Controls.Add(this.button_Save);
            this.Controls.Add(top);
            // Docking is worked out from the back of the z-order. Bringing tabControl to the front
            // means it is laid out after the top panel and takes the space left below it.
            this.tabControl.BringToFront();
            this.Text = "수문자료 관리";
        }

        private void comboBox_WaterSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            River river = this.riverSet[this.comboBox_WaterSystem.SelectedIndex];
            this.comboBox_DamName.Items.Clear();
            // Item 0 is always HData's name, followed by the name of each OptionData in the river,
            // in enumeration order.
            this.comboBox_DamName.Items.Add(river.HData.Name);
            foreach (OptionData data in river)
            {
                this.comboBox_DamName.Items.Add(data.Name);
            }
            // If the river has at least one OptionData, index 1 (the first of them) is chosen;
            // otherwise index 0, the HData entry.
            this.comboBox_DamName.SelectedIndex = this.comboBox_DamName.Items.Count > 1 ? 1 : 0;
        }

        private void button_Load_Click(object sender, EventArgs e)
        {
            try
            {
                River river = this.riverSet[this.comboBox_WaterSystem.SelectedIndex];
                // The entry is found by the name shown in the dam combo, and CurrentData is
                // switched before LoadData reads the river. If no water system is selected,
                // SelectedIndex -1 reaches the RiverSet indexer, and any exception it throws is
                // reported by the catch below.
                river.CurrentData = river.GetData(this.comboBox_DamName.Text);
                LoadData(river);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
                MessageBox.Show("수문자료 파일을 읽지 못했습니다.\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // The message appears only when Commit returns without throwing.
            Commit();
            DRARODOR.Util.InfoMessage("저장 완료!");
        }

        /// <summary>
        /// [0]=RiverSet: 수계 목록을 채우고 첫 수계의 댐을 고른다.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // Slots other than 0 pass straight to the base. Slot 0 is kept only in riverSet
                // and is not stored in the base, so the getter returns whatever the base holds for
                // 0.
                if (index != 0)
                {
                    base[index] = value;
                    return;
                }

                this.riverSet = value as RiverSet;
                this.comboBox_WaterSystem.Items.Clear();
                foreach (River river in this.riverSet)
                {
                    this.comboBox_WaterSystem.Items.Add(river.Name);
                }
                if (this.comboBox_WaterSystem.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which fills the dam combo for
                    // the first river.
                    this.comboBox_WaterSystem.SelectedIndex = 0;
                }
            }
        }
    }
}
