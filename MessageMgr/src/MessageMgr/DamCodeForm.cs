/*
 * Lets the user pick dams from a river set and turns the picks into a list of numeric dam codes as
 * strings. The indexer setter stores the RiverSet and fills the left list with every option name;
 * the radio buttons then refill it with either option names or river names. Clicks, the arrow
 * button and double-clicks move names into or out of the right list. DamCodeList reads the right
 * list back into codes according to the checked mode, and its setter reselects names from codes.
 * It can only match names that are already in the left list, so the indexer must be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using COSFIM.Data;

namespace MessageMgr
{
    internal class DamCodeForm : DRARODOR.Forms.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private ListBox listBox1;
        private ListBox listBox2;
        private DRARODOR.Controls.Default.DefaultButton button2;
        private DRARODOR.Controls.Default.DefaultButton button1;
        private GroupBox groupBox1;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_Dam;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_All;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_WaterSystem;
        private DRARODOR.Controls.Default.DefaultButton button4;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.button2 = new DRARODOR.Controls.Default.DefaultButton();
            this.button1 = new DRARODOR.Controls.Default.DefaultButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Dam = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.radioButton_All = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.radioButton_WaterSystem = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.button4 = new DRARODOR.Controls.Default.DefaultButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox1.Size = new System.Drawing.Size(120, 148);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(152, 12);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(120, 148);
            this.listBox2.TabIndex = 1;
            this.listBox2.DoubleClick += new System.EventHandler(this.listBox2_DoubleClick);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(198, 209);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "취소";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 209);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "확인";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_Dam);
            this.groupBox1.Controls.Add(this.radioButton_All);
            this.groupBox1.Controls.Add(this.radioButton_WaterSystem);
            this.groupBox1.Location = new System.Drawing.Point(13, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(178, 40);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_Dam
            // 
            this.radioButton_Dam.AutoSize = true;
            this.radioButton_Dam.Checked = true;
            this.radioButton_Dam.Location = new System.Drawing.Point(139, 15);
            this.radioButton_Dam.Name = "radioButton_Dam";
            this.radioButton_Dam.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Dam.TabIndex = 0;
            this.radioButton_Dam.TabStop = true;
            this.radioButton_Dam.Text = "댐";
            this.radioButton_Dam.UseVisualStyleBackColor = true;
            this.radioButton_Dam.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Location = new System.Drawing.Point(6, 15);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(47, 16);
            this.radioButton_All.TabIndex = 0;
            this.radioButton_All.Text = "전체";
            this.radioButton_All.UseVisualStyleBackColor = true;
            this.radioButton_All.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton_WaterSystem
            // 
            this.radioButton_WaterSystem.AutoSize = true;
            this.radioButton_WaterSystem.Location = new System.Drawing.Point(68, 15);
            this.radioButton_WaterSystem.Name = "radioButton_WaterSystem";
            this.radioButton_WaterSystem.Size = new System.Drawing.Size(47, 16);
            this.radioButton_WaterSystem.TabIndex = 0;
            this.radioButton_WaterSystem.Text = "수계";
            this.radioButton_WaterSystem.UseVisualStyleBackColor = true;
            this.radioButton_WaterSystem.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(133, 75);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(19, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "→";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button3_Click);
            // 
            // DamCodeForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(285, 243);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox1);
            this.Name = "DamCodeForm";
            this.Text = "댐 코드";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public DamCodeForm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Reports DialogResult.No, not the Cancel result set on the button in the designer.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so each mode handler clears both
        /// lists whenever the selection moves. "All" leaves nothing to choose and shows a single
        /// placeholder entry.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBox2.Items.Add("전체");
        }

        /// <summary>
        /// Water-system mode lists river names, which DamCodeList later resolves through
        /// riverSet.GetRiver.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBox2.Items.Remove("전체");

            foreach (River river in riverSet )
            {
                listBox1.Items.Add(river.Name);
            }
        }

        /// <summary>
        /// Dam mode lists every option of every river, in river order.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBox2.Items.Remove("전체");

            foreach (River river in riverSet)
            {
                foreach (OptionData option in river)
                {
                    listBox1.Items.Add(option.Name );
                }
            }
        }

        /// <summary>
        /// With extended multi-selection, SelectedItem is only the first selected item, so extra
        /// picks need the arrow button. The Contains check keeps the right list free of repeats.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            object o = listBox1.SelectedItem;
            if (o == null) return;
           
            if (!listBox2.Items.Contains(o) )           
            {
                listBox2.Items.Add(o  );
            }
        }

        /// <summary>
        /// Removes one chosen name from the right list.
        /// </summary>
        private void listBox2_DoubleClick(object sender, EventArgs e)
        {
            if (listBox2.SelectedItem != null)
            {
                listBox2.Items.Remove(listBox2.SelectedItem  );
            }
        }

        /// <summary>
        /// Copies every selected item across, skipping names the right list already holds.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ListBox.SelectedObjectCollection objects = listBox1.SelectedItems;
            if (objects.Count == 0) return;

            foreach (object o in objects)
            {
                if (!listBox2.Items.Contains(o))
                {
                    listBox2.Items.Add(o);
                }
            }
        }

        /// <summary>
        /// Asks each river in turn and returns the first non-null match, or null when no river
        /// knows the code.
        /// </summary>
        private BaseOptionData GetOptionData(int code)
        {
            BaseOptionData tempOptionData;
            foreach (River river in riverSet)
            {
                tempOptionData = river.GetDBToData(code);
                if (tempOptionData != null) return tempOptionData;
            }
            return null;
        }

        private BaseOptionData GetOptionData(string name )
        {
            BaseOptionData tempOptionData;
            foreach (River river in riverSet)
            {
                tempOptionData = river.GetData(name);
                if (tempOptionData != null) return tempOptionData;
            }
            return null;
        }

        // 사용자에게 최종적으로 보여지는 프로퍼티
        public List<string> DamCodeList
        {
            // Returns null when no mode is checked.
            get
            {
                if (radioButton_Dam.Checked)
                {
                    List<string> tempList = new List<string>();
                    BaseOptionData optionData ;
                    foreach (string name in listBox2.Items)
                    {
                        // Names that no longer resolve to an option are skipped silently.
                        optionData = GetOptionData(name);
                        if (optionData != null)
                            tempList.Add(optionData.DBCode .ToString());
                    }
                    return tempList;
                }
                else if (radioButton_WaterSystem.Checked)
                {
                    // Each chosen river expands to the codes of all its options. For example, two
                    // rivers with 3 and 2 options give 5 codes.
                    List<string> tempList = new List<string>();
                    River river;
                    foreach (string name in listBox2.Items)
                    {
                        river = riverSet.GetRiver(name);
                        if (river != null)
                        {
                            foreach (OptionData data in river)
                            {
                                tempList.Add(data.DBCode.ToString());
                            }
                        }
                    }
                    return tempList;
                }
                else if (radioButton_All.Checked)
                {
                    List<string> list = new List<string>();
                    list.Add("0000000");
                    return list;
                }
                return null;
            }
            set
            {
                // Checking "All" clears the left list. The loop below then matches nothing, so
                // only the placeholder stays in the right list.
                if (value.Count == 1 && value[0] == "0000000")
                {
                    radioButton_All.Checked = true;
                }

                BaseOptionData optionData;
                foreach (string code in value)
                {
                    // int.Parse throws on a code that is not numeric.
                    optionData = this.GetOptionData(int.Parse(code));
                    if (optionData != null)
                    {
                        // A name is added only if the current mode lists it in the left list, so
                        // codes that belong to hidden names are dropped.
                        foreach (string name in listBox1.Items)
                        {
                            if (optionData.Name == name)
                            {
                                listBox2.Items.Add(optionData.Name);
                                break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Shared by the mode handlers, the name and code lookups, and DamCodeList. It stays null
        /// until the indexer is set.
        /// </summary>
        private RiverSet riverSet;
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                // The left list is appended to, not cleared, so it starts in dam mode to match the
                // default radio button.
                riverSet = value as RiverSet;

                // 그리드의 댐을 리스트박스에 뿌린다
                foreach (River river in riverSet)
                {
                    foreach (OptionData option in river)
                    {
                        listBox1.Items.Add(option.Name  );
                    }
                }
            }
        }

    }  
}
