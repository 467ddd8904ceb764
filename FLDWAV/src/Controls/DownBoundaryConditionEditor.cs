/*
 * Edits one downstream boundary condition object. Setting an item through the indexer runs
 * DataBinding, which fills the controls from the stream: the text boxes, the radio buttons, a
 * section list sized by ParentSectionCount, and a dam list read from two spec files. It then
 * caches the last HF2 station name from the block file. After binding, each control's handler
 * writes straight back into the stream: the text boxes parse numbers, the radio buttons set
 * DownStreamType and choose where Name comes from, and the two combos set SectionNumber or Name.
 * Every handler does nothing while the stream is null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using FLDWAV.Data;

namespace FLDWAV.Controls
{
    /// <summary>
    /// 하류경계조건 편집용 컨트롤입니다.
    /// </summary>
    internal class DownBoundaryConditionEditor : DRARODOR.Controls.BaseControl
    {
        /// <summary>
        /// The object being edited. It stays null until the indexer receives an IDownStream, and
        /// every event handler checks it before writing.
        /// </summary>
        private IDownStream stream;
        /// <summary>
        /// Holds the four type buttons so binding and handler wiring can loop over them. Each
        /// button's Tag text is compared with the numeric DownStreamType.
        /// </summary>
        private RadioButton[] radio;
        private System.ComponentModel.IContainer components;
        private DRARODOR.Controls.Default.DefaultRadioButton RadioButton1;
        private System.Windows.Forms.GroupBox groupBox_Fldwav;
        private System.Windows.Forms.ComboBox comboBox_SectionNumber;
        private DRARODOR.Controls.Default.DefaultRadioButton RadioButton2;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
        private DRARODOR.Controls.Default.DefaultRadioButton RadioButton3;
        private System.Windows.Forms.Panel Panel5;
        private System.Windows.Forms.Panel Panel6;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel6;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_WaterLevel;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel7;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_Flux;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_Name;
        private System.Windows.Forms.GroupBox groupBox_Cosfim;
        private System.Windows.Forms.ComboBox comboBox_DamName;
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.GroupBox GroupBox2;
        private DRARODOR.Controls.Default.DefaultRadioButton RadioButton4;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel8;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_WaterLeveloffset;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel2;
        #region Initialize
        public DownBoundaryConditionEditor()
        {
            InitializeComponent();
            // Built after InitializeComponent because the button fields are null before it runs.
            // DataBinding loops over this array, so it must exist before any item is set.
            radio = new RadioButton[4];
            radio[0] = RadioButton1;
            radio[1] = RadioButton2;
            radio[2] = RadioButton3;
            radio[3] = RadioButton4;
        }
        #endregion
        #region Bind Data

        /// <summary>
        /// With a null stream, the first dereference throws and the general catch only traces it.
        /// The LastWLSTNName access in the second try is caught the same way, so the controls keep
        /// their previous contents.
        /// </summary>
        private void DataBinding()
        {
            // Handlers are detached while the controls are filled, so programmatic selection does
            // not write back into the stream; the finally block reattaches them even when binding
            // fails.
            this.comboBox_SectionNumber.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SectionNumber_SelectedIndexChanged);
            this.comboBox_DamName.SelectedIndexChanged -= new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);
            for (int i = 0; i < radio.Length; i++)
            {
                radio[i].CheckedChanged -= new System.EventHandler(RadioButton_CheckedChanged);
            }
            try
            {
                // Water level and offset show two decimals and flux shows one, e.g. 12.3 shows
                // "12.30" and 100 shows "100.0". The TextChanged handlers stay attached here, so
                // each formatted text is parsed back into the stream.
                this.textBox_WaterLevel.Text = this.stream.WaterLevel.ToString("0.00");
                this.textBox_Flux.Text = this.stream.Flux.ToString("0.0");
                this.textBox_WaterLeveloffset.Text = this.stream.WaterLeveloffset.ToString("0.00");

                this.textBox_Name.Text = this.stream.Name;
                foreach (RadioButton rdo in radio)
                {
                    // When no Tag matches the type, no button is set here and the previous check
                    // is left as it was.
                    if (rdo.Tag.ToString() == ((int)stream.DownStreamType).ToString())
                    {
                        rdo.Checked = true;
                        break;
                    }
                }

                // At most one of the two groups is visible; both are hidden for the two forecast
                // types.
                this.groupBox_Fldwav.Visible = (this.stream.DownStreamType == DownStreamType.FldwavResult);
                this.groupBox_Cosfim.Visible = (this.stream.DownStreamType == DownStreamType.CosfimResult);
                //결과
                this.comboBox_SectionNumber.BeginUpdate();
                this.comboBox_SectionNumber.Items.Clear();
                // Entries are labelled 1 to ParentSectionCount, so with 3 sections the list is
                // "1", "2", "3".
                for (int i = 0; i < this.stream.ParentSectionCount; i++)
                {
                    this.comboBox_SectionNumber.Items.Add((i + 1).ToString());
                }

                int section = stream.SectionNumber;
                if (section > -1)
                {
                    // SectionNumber is 1-based while the combo index is 0-based, e.g. section 3
                    // selects index 2. A value of 0 gives index -1, which clears the selection.
                    this.comboBox_SectionNumber.SelectedIndex = section - 1;
                }
                else
                {
                    // A negative section falls back to the first entry; with ParentSectionCount of
                    // zero the list is empty, this throws, and the general catch only traces it.
                    this.comboBox_SectionNumber.SelectedIndex = 0;
                }
                this.comboBox_SectionNumber.EndUpdate();

                this.comboBox_DamName.BeginUpdate();
                this.comboBox_DamName.Items.Clear();
                string[] damNames = GetDamNames();
                foreach (var damName in damNames)
                {
                    this.comboBox_DamName.Items.Add(damName);
                }
                // The stored Name is matched against the dam list; when it is not found the first
                // dam is chosen, but the handler is detached, so stream.Name keeps its old value.
                this.comboBox_DamName.SelectedItem = this.stream.Name;
                // An empty dam list makes index 0 out of range; the general catch below traces
                // that exception.
                if (this.comboBox_DamName.SelectedIndex == -1)
                {
                    this.comboBox_DamName.SelectedIndex = 0;
                }
                this.comboBox_DamName.EndUpdate();
            }
            catch (FileNotFoundException ex)
            {
                // A missing file is passed on to the caller instead of being traced, unlike every
                // other binding error.
                throw ex;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "DownBoundaryConditionEditor - DataBinding");
            }
            finally
            {
                this.comboBox_SectionNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_SectionNumber_SelectedIndexChanged);
                this.comboBox_DamName.SelectedIndexChanged += new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);

                for (int i = 0; i < radio.Length; i++)
                {
                    radio[i].CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
                }
            }
            // This runs after the handlers are restored and in its own try, so a missing block
            // file only leaves LastWLSTNName null and never stops binding.
            try
            {
                // The name is read once per stream and cached; a non-null value, including an
                // empty string, is never read again.
                if (stream.LastWLSTNName == null)
                {
                    stream.LastWLSTNName = ReadLastWLSTN();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "DownBoundaryConditionEditor - DataBinding");
            }
        }


        /// <summary>
        /// Dam names come first, then run-of-river dam names, in file order; duplicates across the
        /// two files are kept.
        /// </summary>
        private string[] GetDamNames()
        {
            // Both readers open fixed absolute paths, and their counts size the list before it is
            // filled.
            DamSPECReader damReader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
            RORDamSPECReader rorDamReader = new RORDamSPECReader(@"C:\COSFIM\GUI\RORDAM.SPEC");
            List<string> list = new List<string>(damReader.Count + rorDamReader.Count);
            foreach (DamSPECData data in damReader)
            {
                list.Add(data.Name);
            }
            foreach (RORDamSpecData data in rorDamReader)
            {
                list.Add(data.Name);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Returns the name of the last HF2 record in the block file for the parent file code, or
        /// an empty string when there is none.
        /// </summary>
        private string ReadLastWLSTN()
        {
            // The path is the block folder, the parent file code and "MF.BLC" joined directly,
            // with no separator added.
            string filePath = string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", this.stream.ParentFileCode);
            // Checking first lets the exception carry the expected path; within DataBinding the
            // surrounding catch traces it instead of passing it on.
            if (!File.Exists(filePath))
            {
                throw new System.IO.FileNotFoundException("블럭 파일이 존재하지 않습니다.", filePath);
            }

            BLCReader reader = new BLCReader(filePath, true);
            List<string> list = new List<string>(reader.Count);
            foreach (BLCData blc in reader)
            {
                // Only HF2 records are collected; every other record type is skipped.
                if (blc.Type == BLCType.HF2)
                {
                    list.Add(blc.Name);
                }
            }
            // Later HF2 records replace earlier ones, e.g. HF2 records named A, B, C in that order
            // return "C".
            if (list.Count > 0)
            {
                return list[list.Count - 1];
            }
            return string.Empty;
        }
        #endregion
        #region Events
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button losing its check and on the one gaining it.
            // This handler ignores Checked, so the stored type comes from whichever call runs
            // last.
            if (this.stream == null) return;
            RadioButton rdo = sender as RadioButton;
            // The radio Tag holds the numeric value of DownStreamType, so Tags must stay in step
            // with the enum.
            this.stream.DownStreamType = (DownStreamType)Enum.Parse(typeof(DownStreamType), rdo.Tag.ToString());

            this.groupBox_Fldwav.Visible = (this.stream.DownStreamType == DownStreamType.FldwavResult);
            this.groupBox_Cosfim.Visible = (this.stream.DownStreamType == DownStreamType.CosfimResult);

            switch (this.stream.DownStreamType)
            {
                case DownStreamType.Forecast:
                case DownStreamType.ForecastReal:
                    // Forecast types take the cached last-station name, which may be null if
                    // reading the block file failed.
                    this.stream.Name = this.stream.LastWLSTNName;
                    this.textBox_Name.Text = this.stream.Name;
                    break;
                case DownStreamType.FldwavResult:
                    // The combo handler is called directly so the current selection is written
                    // into the stream at once.
                    this.comboBox_SectionNumber_SelectedIndexChanged(null, null);
                    break;
                case DownStreamType.CosfimResult:
                    this.comboBox_DamName_SelectedIndexChanged(null, null);
                    break;
                default:
                    // An unknown type changes only the group visibility.
                    return;
            }
        }
        /// <summary>
        /// The 0-based index is turned back into the 1-based section, e.g. index 2 stores 3. No
        /// selection (-1) stores 0. The name box then shows stream.Name as it reads after the
        /// section is set.
        /// </summary>
        private void comboBox_SectionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.stream == null) return;
            this.stream.SectionNumber = this.comboBox_SectionNumber.SelectedIndex + 1;
            this.textBox_Name.Text = this.stream.Name;
        }

        private void comboBox_DamName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty or nothing is chosen, and in that case
            // Name is left unchanged.
            if (this.stream == null || this.comboBox_DamName.SelectedItem == null) return;
            this.stream.Name = this.comboBox_DamName.SelectedItem.ToString();
            this.textBox_Name.Text = this.stream.Name;
        }

        private void textBox_WaterLevel_TextChanged(object sender, EventArgs e)
        {
            if (this.stream == null) return;
            double value;
            // Text that does not parse is ignored, so the stream keeps its last valid value while
            // the user is typing.
            if (double.TryParse(this.textBox_WaterLevel.Text, out value))
            {
                this.stream.WaterLevel = value;
            }
        }

        private void textBox_Flux_TextChanged(object sender, EventArgs e)
        {
            if (this.stream == null) return;
            double value;
            if (double.TryParse(this.textBox_Flux.Text, out value))
            {
                this.stream.Flux = value;
            }
        }

        private void textBox_WaterLeveloffset_TextChanged(object sender, EventArgs e)
        {
            if (this.stream == null) return;
            double value;
            if (double.TryParse(this.textBox_WaterLeveloffset.Text, out value))
            {
                this.stream.WaterLeveloffset = value;
            }
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Setting an item rebinds the whole control to it; an object that is not an IDownStream
        /// leaves stream null and the handlers do nothing.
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
                this.stream = value as IDownStream;
                // The base value is set first so that base[index] already returns the new object
                // when binding runs.
                this.DataBinding();
            }
        }

        /// <summary>
        /// Releases the designer component container, if any, before the base control disposes its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// The radio Tags "0" to "3" are the values that DataBinding and RadioButton_CheckedChanged
        /// convert to DownStreamType. RadioButton1 starts checked. Both result groups start hidden
        /// at the same location, so switching visibility shows one in place of the other. The name
        /// box is read-only, so Name changes only through the radio buttons and combos.
        /// </summary>
        private void InitializeComponent()
        {
            this.RadioButton1 = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.groupBox_Fldwav = new System.Windows.Forms.GroupBox();
            this.comboBox_SectionNumber = new System.Windows.Forms.ComboBox();
            this.RadioButton2 = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.RadioButton3 = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.Panel6 = new System.Windows.Forms.Panel();
            this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_WaterLevel = new DRARODOR.Controls.Default.DefaultTextBox();
            this.DefaultLabel7 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_Flux = new DRARODOR.Controls.Default.DefaultTextBox();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_Name = new DRARODOR.Controls.Default.DefaultTextBox();
            this.groupBox_Cosfim = new System.Windows.Forms.GroupBox();
            this.comboBox_DamName = new System.Windows.Forms.ComboBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButton4 = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.DefaultLabel8 = new DRARODOR.Controls.Default.DefaultLabel();
            this.defaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_WaterLeveloffset = new DRARODOR.Controls.Default.DefaultTextBox();
            this.groupBox_Fldwav.SuspendLayout();
            this.groupBox_Cosfim.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadioButton1
            // 
            this.RadioButton1.Checked = true;
            this.RadioButton1.ForeColor = System.Drawing.Color.Sienna;
            this.RadioButton1.Location = new System.Drawing.Point(9, 30);
            this.RadioButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(55, 30);
            this.RadioButton1.TabIndex = 0;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Tag = "0";
            this.RadioButton1.Text = "예측";
            // 
            // groupBox_Fldwav
            // 
            this.groupBox_Fldwav.Controls.Add(this.comboBox_SectionNumber);
            this.groupBox_Fldwav.Location = new System.Drawing.Point(9, 210);
            this.groupBox_Fldwav.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Fldwav.Name = "groupBox_Fldwav";
            this.groupBox_Fldwav.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Fldwav.Size = new System.Drawing.Size(457, 160);
            this.groupBox_Fldwav.TabIndex = 4;
            this.groupBox_Fldwav.TabStop = false;
            this.groupBox_Fldwav.Text = "수리모형 단면 설정";
            this.groupBox_Fldwav.Visible = false;
            // 
            // comboBox_SectionNumber
            // 
            this.comboBox_SectionNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SectionNumber.Location = new System.Drawing.Point(9, 30);
            this.comboBox_SectionNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_SectionNumber.Name = "comboBox_SectionNumber";
            this.comboBox_SectionNumber.Size = new System.Drawing.Size(118, 23);
            this.comboBox_SectionNumber.TabIndex = 0;
            this.comboBox_SectionNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_SectionNumber_SelectedIndexChanged);
            // 
            // RadioButton2
            // 
            this.RadioButton2.ForeColor = System.Drawing.Color.Sienna;
            this.RadioButton2.Location = new System.Drawing.Point(82, 30);
            this.RadioButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(91, 30);
            this.RadioButton2.TabIndex = 0;
            this.RadioButton2.Tag = "1";
            this.RadioButton2.Text = "예측+실측";
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(41, 120);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(0, 15);
            this.DefaultLabel3.TabIndex = 0;
            // 
            // RadioButton3
            // 
            this.RadioButton3.ForeColor = System.Drawing.Color.Sienna;
            this.RadioButton3.Location = new System.Drawing.Point(192, 30);
            this.RadioButton3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(119, 30);
            this.RadioButton3.TabIndex = 0;
            this.RadioButton3.Tag = "2";
            this.RadioButton3.Text = "수리모형 결과";
            // 
            // Panel5
            // 
            this.Panel5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Panel5.BackColor = System.Drawing.Color.Gainsboro;
            this.Panel5.Location = new System.Drawing.Point(137, 60);
            this.Panel5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(329, 2);
            this.Panel5.TabIndex = 2;
            // 
            // Panel6
            // 
            this.Panel6.BackColor = System.Drawing.Color.Gainsboro;
            this.Panel6.Location = new System.Drawing.Point(5, 60);
            this.Panel6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new System.Drawing.Size(27, 2);
            this.Panel6.TabIndex = 2;
            // 
            // DefaultLabel6
            // 
            this.DefaultLabel6.AutoSize = true;
            this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel6.Location = new System.Drawing.Point(41, 55);
            this.DefaultLabel6.Name = "DefaultLabel6";
            this.DefaultLabel6.Size = new System.Drawing.Size(72, 15);
            this.DefaultLabel6.TabIndex = 0;
            this.DefaultLabel6.Text = "초기 설정";
            // 
            // textBox_WaterLevel
            // 
            this.textBox_WaterLevel.Location = new System.Drawing.Point(89, 81);
            this.textBox_WaterLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_WaterLevel.Name = "textBox_WaterLevel";
            this.textBox_WaterLevel.Size = new System.Drawing.Size(60, 25);
            this.textBox_WaterLevel.TabIndex = 1;
            this.textBox_WaterLevel.TextChanged += new System.EventHandler(this.textBox_WaterLevel_TextChanged);
            // 
            // DefaultLabel7
            // 
            this.DefaultLabel7.AutoSize = true;
            this.DefaultLabel7.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel7.Location = new System.Drawing.Point(162, 85);
            this.DefaultLabel7.Name = "DefaultLabel7";
            this.DefaultLabel7.Size = new System.Drawing.Size(82, 15);
            this.DefaultLabel7.TabIndex = 0;
            this.DefaultLabel7.Text = "초기유량 : ";
            // 
            // textBox_Flux
            // 
            this.textBox_Flux.Location = new System.Drawing.Point(244, 81);
            this.textBox_Flux.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Flux.Name = "textBox_Flux";
            this.textBox_Flux.Size = new System.Drawing.Size(60, 25);
            this.textBox_Flux.TabIndex = 1;
            this.textBox_Flux.TextChanged += new System.EventHandler(this.textBox_Flux_TextChanged);
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(9, 25);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(57, 15);
            this.DefaultLabel1.TabIndex = 0;
            this.DefaultLabel1.Text = "이 름 : ";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(96, 21);
            this.textBox_Name.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(114, 25);
            this.textBox_Name.TabIndex = 1;
            // 
            // groupBox_Cosfim
            // 
            this.groupBox_Cosfim.Controls.Add(this.comboBox_DamName);
            this.groupBox_Cosfim.Location = new System.Drawing.Point(9, 210);
            this.groupBox_Cosfim.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Cosfim.Name = "groupBox_Cosfim";
            this.groupBox_Cosfim.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Cosfim.Size = new System.Drawing.Size(457, 160);
            this.groupBox_Cosfim.TabIndex = 1;
            this.groupBox_Cosfim.TabStop = false;
            this.groupBox_Cosfim.Text = "수문모형 댐 설정";
            this.groupBox_Cosfim.Visible = false;
            // 
            // comboBox_DamName
            // 
            this.comboBox_DamName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DamName.Location = new System.Drawing.Point(9, 30);
            this.comboBox_DamName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_DamName.Name = "comboBox_DamName";
            this.comboBox_DamName.Size = new System.Drawing.Size(118, 23);
            this.comboBox_DamName.TabIndex = 1;
            this.comboBox_DamName.SelectedIndexChanged += new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.textBox_WaterLeveloffset);
            this.GroupBox1.Controls.Add(this.defaultLabel2);
            this.GroupBox1.Controls.Add(this.groupBox_Fldwav);
            this.GroupBox1.Controls.Add(this.groupBox_Cosfim);
            this.GroupBox1.Controls.Add(this.GroupBox2);
            this.GroupBox1.Controls.Add(this.textBox_Name);
            this.GroupBox1.Controls.Add(this.DefaultLabel1);
            this.GroupBox1.Controls.Add(this.DefaultLabel3);
            this.GroupBox1.Controls.Add(this.Panel5);
            this.GroupBox1.Controls.Add(this.Panel6);
            this.GroupBox1.Controls.Add(this.DefaultLabel6);
            this.GroupBox1.Controls.Add(this.textBox_WaterLevel);
            this.GroupBox1.Controls.Add(this.DefaultLabel7);
            this.GroupBox1.Controls.Add(this.textBox_Flux);
            this.GroupBox1.Controls.Add(this.DefaultLabel8);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.GroupBox1.Location = new System.Drawing.Point(0, 0);
            this.GroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GroupBox1.Size = new System.Drawing.Size(475, 380);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.RadioButton1);
            this.GroupBox2.Controls.Add(this.RadioButton2);
            this.GroupBox2.Controls.Add(this.RadioButton3);
            this.GroupBox2.Controls.Add(this.RadioButton4);
            this.GroupBox2.Location = new System.Drawing.Point(9, 130);
            this.GroupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GroupBox2.Size = new System.Drawing.Size(457, 70);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "데이터 연계";
            // 
            // RadioButton4
            // 
            this.RadioButton4.ForeColor = System.Drawing.Color.Sienna;
            this.RadioButton4.Location = new System.Drawing.Point(329, 30);
            this.RadioButton4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new System.Drawing.Size(119, 30);
            this.RadioButton4.TabIndex = 0;
            this.RadioButton4.Tag = "3";
            this.RadioButton4.Text = "수문모형 결과";
            // 
            // DefaultLabel8
            // 
            this.DefaultLabel8.AutoSize = true;
            this.DefaultLabel8.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel8.Location = new System.Drawing.Point(7, 85);
            this.DefaultLabel8.Name = "DefaultLabel8";
            this.DefaultLabel8.Size = new System.Drawing.Size(82, 15);
            this.DefaultLabel8.TabIndex = 0;
            this.DefaultLabel8.Text = "초기수위 : ";
            // 
            // defaultLabel2
            // 
            this.defaultLabel2.AutoSize = true;
            this.defaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel2.Location = new System.Drawing.Point(314, 85);
            this.defaultLabel2.Name = "defaultLabel2";
            this.defaultLabel2.Size = new System.Drawing.Size(82, 15);
            this.defaultLabel2.TabIndex = 5;
            this.defaultLabel2.Text = "수위오차 : ";
            // 
            // textBox_WaterLeveloffset
            // 
            this.textBox_WaterLeveloffset.Location = new System.Drawing.Point(395, 81);
            this.textBox_WaterLeveloffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_WaterLeveloffset.Name = "textBox_WaterLeveloffset";
            this.textBox_WaterLeveloffset.Size = new System.Drawing.Size(60, 25);
            this.textBox_WaterLeveloffset.TabIndex = 6;
            this.textBox_WaterLeveloffset.TextChanged += new System.EventHandler(this.textBox_WaterLeveloffset_TextChanged);
            // 
            // DownBoundaryConditionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBox1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DownBoundaryConditionEditor";
            this.Size = new System.Drawing.Size(475, 380);
            this.groupBox_Fldwav.ResumeLayout(false);
            this.groupBox_Cosfim.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
