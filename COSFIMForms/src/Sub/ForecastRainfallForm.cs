/*
 * Shows and edits forecast rainfall for a river model by building one RainForecast control per dam
 * or downstream point inside tab pages, and writes user choices back to the River and its
 * OptionData. The indexer is the entry point: index 1 stores the provider, and index 0 takes the
 * River and rebuilds every tab. Set index 1 first, because each RainForecast receives the current
 * connector at the moment it is built. The radio buttons, DSS checkbox and number editors then
 * push their values into the model, while the Alpha button and DSS uncheck are raised as events
 * for the owner to handle.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using DRARODOR.Forms;
using COSFIM.Controls;
using COSFIM.Data;
using COSFIM.Model;
using COSFIM.Provider;

namespace COSFIM.Forms.Sub
{
    internal class ForecastRainfallForm : BaseForm
    {
        #region 컨트롤

        private System.ComponentModel.IContainer components;
        internal COSFIM.Controls.BlockNumberEditor textBox_Count;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        internal DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private DRARODOR.Controls.Default.DefaultCheckBox checkBox_DSS;
        private DRARODOR.Controls.Default.DefaultImageButton button_Alpha;
        private DRARODOR.Controls.Default.DefaultGroupBox groupBox_RainRevision;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_RDS;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_AVG;
        private DRARODOR.Controls.Default.DefaultLabel label8;
        private DRARODOR.Controls.Default.DefaultLabel label_IsAlpha;
        private DRARODOR.Controls.Default.DefaultGroupBox groupBox_DSS;
        private System.Windows.Forms.TabControl tabControl;
        private DRARODOR.Controls.Default.DefaultGroupBox groupBox_ForecastRain;
        private System.Windows.Forms.ImageList imageList_Pattern;
        internal COSFIM.Controls.BlockNumberEditor textBox_Rate;

        #endregion 컨트롤

        #region 멤버

        /// <summary>
        /// Set only by indexer index 0; every handler returns early while it is null, so control
        /// events fired during construction do nothing.
        /// </summary>
        private River river;
        /// <summary>
        /// Captured when index 1 is assigned and handed to each RainForecast as element 1 during
        /// the next index-0 rebuild.
        /// </summary>
        private BaseProvider connector;
        /// <summary>
        /// Resized with Array.Resize on every rebuild, and each slot is filled with a new
        /// RainForecast, so the length always matches the tabs built in that pass.
        /// </summary>
        private RainForecast[] focast;

        #endregion 멤버
         
        #region 이벤트

        /// <summary>
        /// Raised by the Alpha button with the button as sender; the form never sets the alpha
        /// ratio itself.
        /// </summary>
        public event EventHandler AlphaClick;
        /// <summary>
        /// Raised only when the DSS checkbox is cleared, with the checkbox as sender.
        /// </summary>
        public event EventHandler DssClick;

        #endregion 이벤트

        #region 생성자

        /// <summary>
        /// Exceptions from InitializeComponent or icon loading are traced, not rethrown, so the
        /// form can exist with only some controls created.
        /// </summary>
        public ForecastRainfallForm()
        {
            try
            {
                this.InitializeComponent();
                this.Icon = Properties.Resources.watergate1;
            }
            catch (Exception e)
            {
                this.TraceWriter(e);
            }
        }

        #endregion 생성자
        
        #region 필드

        /// <summary>
        /// Write-only; true shows "설정" and false shows "미설정" in the label, and nothing else is
        /// stored.
        /// </summary>
        public bool IsAlpha
        {
            set
            {
                this.label_IsAlpha.Text = value ? "설정" : "미설정";
            }
        }

        #endregion 필드

        #region 인덱서

        /// <summary>
        /// The getter reads base storage only. The setter handles just index 0 (River) and index 1
        /// (provider); any other index does nothing.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                switch (index)
                {
                    #region 0 : River

                    case 0:
                        try
                        {
                            // Paired with ResumeLayout in the finally block, so layout resumes
                            // even when building the tabs throws.
                            this.SuspendLayout();
                            // Every DSS control is hidden and all tabs are cleared first, so
                            // repeated assignments start from an empty tab set and only the
                            // OptionData branch shows DSS again.
                            this.checkBox_DSS.Visible = false;
                            this.groupBox_DSS.Visible = false;
                            this.DefaultLabel1.Visible = false;
                            this.DefaultLabel2.Visible = false;
                            this.textBox_Count.Visible = false;
                            this.textBox_Rate.Visible = false;
                            this.tabControl.TabPages.Clear();

                            #region 초기화

                            // A value that is not a River becomes null here; the IsSingleMode call
                            // then throws, and the catch below traces it.
                            this.river = value as River;

                            if (river.IsSingleMode())
                            {
                                if (this.river.CurrentData is OptionData)
                                {
                                    // Single mode with option data needs exactly one forecast
                                    // control.
                                    Array.Resize<RainForecast>(ref this.focast, 1);
                                    
                                    // The dam spec is read from a fixed path and looked up by the
                                    // current data name. An RDAPSCode of -1 means the spec has no
                                    // code, so DBCode is used; for example, -1 with DBCode 1012
                                    // gives a RainForecast code of "1012".
                                    COSFIM.IO.SPEC.DamSPECReader DSpec = new COSFIM.IO.SPEC.DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
                                    int RDAPSCodeIndex = DSpec[river.CurrentData.Name].RDAPSCode;
                                    if (RDAPSCodeIndex == -1)
                                    {
                                        RDAPSCodeIndex = river.CurrentData.DBCode;
                                    }
                                    this.focast[0] = new RainForecast(RDAPSCodeIndex.ToString(), this.river.EndTime);
                                    // Element 0 takes the rainfall series and element 1 takes the
                                    // provider, which must already be set through index 1.
                                    this.focast[0][0] = (this.river.CurrentData as OptionData).ForecastRainfall;
                                    this.focast[0][1] = this.connector;
                                    // Index 0 is the new page because the tabs were cleared above.
                                    this.tabControl.TabPages.Add(new TabPage());
                                    this.tabControl.TabPages[0].Text = this.river.CurrentData.Name;
                                    this.tabControl.TabPages[0].ToolTipText = this.tabControl.TabPages[0].Text;
                                    this.tabControl.TabPages[0].Controls.Add(this.focast[0]);

                                    this.tabControl.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                    foreach (Control control in this.tabControl.TabPages[0].Controls)
                                    {
                                        control.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                    }

                                    this.checkBox_DSS.Visible = true;
                                    this.groupBox_DSS.Visible = true;
                                    this.DefaultLabel1.Visible = true;
                                    this.DefaultLabel2.Visible = true;
                                    this.textBox_Count.Visible = true;
                                    this.textBox_Rate.Visible = true;
                                    OptionData od = this.river.CurrentData as OptionData;
                                    // Setting Checked fires checkBox_DSS_CheckedChanged only when
                                    // the value actually changes; that handler writes IsDSS back
                                    // and reloads DSSCount.
                                    this.checkBox_DSS.Checked = od.IsDSS;
                                    // Count and rate are copied into the editors only when DSS is
                                    // on; otherwise the editors keep their previous values.
                                    if (this.checkBox_DSS.Checked)
                                    {
                                        this.textBox_Count.Value = (double)od.DSSCount;
                                        this.textBox_Rate.Value = od.DSSRate;
                                    }

                                    
                                }
                                else
                                {
                                    // One control per entry in HData.ForecastRainfall. The
                                    // BASIN.SPEC code list and DownStreamNameList are indexed in
                                    // parallel, so a shorter list throws. The catch then leaves
                                    // only the tabs built so far.
                                    Array.Resize<RainForecast>(ref this.focast, this.river.HData.ForecastRainfall.Length);

                                    COSFIM.IO.SPEC.BasinSPECReader HSpec = new COSFIM.IO.SPEC.BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");
                                    List<string> rCode = HSpec[river.Name].DownStreamCodeList;

                                    for (int i = 0; i < this.focast.Length; i++)
                                    {
                                        this.focast[i] = new RainForecast(rCode[i], this.river.EndTime);
                                        this.focast[i][0] = this.river.HData.ForecastRainfall[i];
                                        this.focast[i][1] = this.connector;
                                        this.tabControl.TabPages.Add(new TabPage());
                                        this.tabControl.TabPages[i].Text = this.river.HData.DownStreamNameList[i];
                                        this.tabControl.TabPages[i].ToolTipText = this.tabControl.TabPages[i].Text;
                                        this.tabControl.TabPages[i].Controls.Add(this.focast[i]);

                                        this.tabControl.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                        foreach (Control control in this.tabControl.TabPages[i].Controls)
                                        {
                                            control.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                        }
                                    }
                                }
                                // Single mode takes the alpha flag from the current data, while
                                // multi mode asks the river as a whole.
                                this.IsAlpha = this.river.CurrentData.IsAlpha;
                            }
                            else
                            {
                                // Dams fill indices 0 to DamCount-1 and downstream points follow.
                                // For example, with DamCount 2 and 3 forecasts, the length is 5,
                                // and indices 2 to 4 map to HData entries 0 to 2.
                                Array.Resize<RainForecast>(ref this.focast, this.river.HData.ForecastRainfall.Length + this.river.DamCount);
                                COSFIM.IO.SPEC.DamSPECReader DSpec = new COSFIM.IO.SPEC.DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");

                                for (int i = 0; i < this.river.DamCount; i++)
                                {
                                    // The same -1 fallback to DBCode as the single-mode branch,
                                    // applied per dam.
                                    int RDAPSCodeIndex = DSpec[this.river.Data[i].Name].RDAPSCode;
                                    if (RDAPSCodeIndex == -1)
                                    {
                                        RDAPSCodeIndex = river.Data[i].DBCode;
                                    }
                                    this.focast[i] = new RainForecast(RDAPSCodeIndex.ToString(), this.river.EndTime);
                                    this.focast[i][0] = this.river.Data[i].ForecastRainfall;
                                    this.focast[i][1] = this.connector;
                                    this.tabControl.TabPages.Add(new TabPage());
                                    this.tabControl.TabPages[i].Text = this.river.Data[i].Name;
                                    this.tabControl.TabPages[i].ToolTipText = this.tabControl.TabPages[i].Text;
                                    this.tabControl.TabPages[i].Controls.Add(this.focast[i]);

                                    this.tabControl.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                    foreach (Control control in this.tabControl.TabPages[i].Controls)
                                    {
                                        control.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                    }
                                }

                                // Downstream points go into a nested tab control that fills one
                                // extra outer page added after all dam pages.
                                TabControl tabI = new TabControl();
                                tabI.Dock = DockStyle.Fill;
                                this.tabControl.TabPages.Add(new TabPage());
                                this.tabControl.TabPages[this.tabControl.TabPages.Count - 1].Text = "하류";
                                this.tabControl.TabPages[this.tabControl.TabPages.Count - 1].ToolTipText = this.tabControl.TabPages[this.tabControl.TabPages.Count - 1].Text;
                                this.tabControl.TabPages[this.tabControl.TabPages.Count - 1].Controls.Add(tabI);

                                // Always equals i - DamCount inside the loop below; it indexes the
                                // spec codes and names while that difference indexes the
                                // sub-pages.
                                int subTabIndex = 0;
                                COSFIM.IO.SPEC.BasinSPECReader HSpec = new COSFIM.IO.SPEC.BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");
                                List<string> rCode = HSpec[this.river.Name].DownStreamCodeList;
                                for (int i = this.river.DamCount; i < this.focast.Length; i++)
                                {
                                    this.focast[i] = new RainForecast(rCode[subTabIndex], this.river.EndTime);
                                    // Offsetting by DamCount maps the shared focast index back to
                                    // the downstream rainfall array.
                                    this.focast[i][0] = this.river.HData.ForecastRainfall[i - this.river.DamCount];
                                    this.focast[i][1] = this.connector;
                                    tabI.TabPages.Add(new TabPage());
                                    tabI.TabPages[i - this.river.DamCount].Text = this.river.HData.DownStreamNameList[subTabIndex];
                                    subTabIndex++;
                                    tabI.TabPages[i - this.river.DamCount].Controls.Add(this.focast[i]);

                                    foreach (Control control in tabI.TabPages[i - this.river.DamCount].Controls)
                                    {
                                        control.MouseDown += new MouseEventHandler(this.con_MouseDown);
                                    }
                                }

                                this.IsAlpha = this.river.IsAlpha();
                            }

                            #endregion 초기화

                            // Both radio handlers write IsRDS back from these values, so the model
                            // ends up with the value it already held.
                            this.radioButton_RDS.Checked = this.river.IsRDS;
                            this.radioButton_AVG.Checked = !this.river.IsRDS;
                        }
                        catch (Exception e)
                        {
                            this.TraceWriter(e);
                        }
                        finally
                        {
                            this.ResumeLayout();
                        }
                        break;

                    #endregion 0 : River

                    #region 1 : Connector

                    case 1:
                        // Only stored here; existing RainForecast controls keep the provider they
                        // were given until the next index-0 rebuild.
                        this.connector = value as BaseProvider;
                        break;
                        #endregion 1 : Connector

                }
            }
        }

        #endregion 인덱서

        #region 종료자

        /// <summary>
        /// Releases designer-owned components such as the image list before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 종료자

        #region 메소드

        /// <summary>
        /// Designer layout: the DSS editors and group start disabled, the count defaults to 2 and
        /// the rate to 0, and RDS starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_Count = new COSFIM.Controls.BlockNumberEditor();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.checkBox_DSS = new DRARODOR.Controls.Default.DefaultCheckBox();
            this.button_Alpha = new DRARODOR.Controls.Default.DefaultImageButton();
            this.groupBox_RainRevision = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.radioButton_RDS = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.radioButton_AVG = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.label8 = new DRARODOR.Controls.Default.DefaultLabel();
            this.label_IsAlpha = new DRARODOR.Controls.Default.DefaultLabel();
            this.groupBox_DSS = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.groupBox_ForecastRain = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.imageList_Pattern = new System.Windows.Forms.ImageList(this.components);
            this.textBox_Rate = new COSFIM.Controls.BlockNumberEditor();
            this.groupBox_RainRevision.SuspendLayout();
            this.groupBox_ForecastRain.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Count
            // 
            this.textBox_Count.Enabled = false;
            this.textBox_Count.Location = new System.Drawing.Point(459, 44);
            this.textBox_Count.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox_Count.Name = "textBox_Count";
            this.textBox_Count.Size = new System.Drawing.Size(55, 28);
            this.textBox_Count.TabIndex = 22;
            this.textBox_Count.Text = "2";
            this.textBox_Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Count.Value = 2D;
            this.textBox_Count.ValueChanged += new System.EventHandler(this.textBox_Count_ValueChanged);
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.Enabled = false;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(410, 51);
            this.DefaultLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(44, 18);
            this.DefaultLabel1.TabIndex = 19;
            this.DefaultLabel1.Text = "횟수";
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.Enabled = false;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(524, 51);
            this.DefaultLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(157, 18);
            this.DefaultLabel2.TabIndex = 20;
            this.DefaultLabel2.Text = "강우증가비율(X배)";
            // 
            // checkBox_DSS
            // 
            this.checkBox_DSS.ForeColor = System.Drawing.Color.Sienna;
            this.checkBox_DSS.Location = new System.Drawing.Point(410, 15);
            this.checkBox_DSS.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_DSS.Name = "checkBox_DSS";
            this.checkBox_DSS.Size = new System.Drawing.Size(171, 36);
            this.checkBox_DSS.TabIndex = 18;
            this.checkBox_DSS.Text = "의사결정";
            this.checkBox_DSS.CheckedChanged += new System.EventHandler(this.checkBox_DSS_CheckedChanged);
            // 
            // button_Alpha
            // 
            this.button_Alpha.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Alpha.FocusRectangleEnabled = true;
            this.button_Alpha.Image = null;
            this.button_Alpha.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Alpha.ImageBorderEnabled = false;
            this.button_Alpha.ImageDropShadow = false;
            this.button_Alpha.ImageFocused = null;
            this.button_Alpha.ImageInactive = null;
            this.button_Alpha.ImageMouseOver = null;
            this.button_Alpha.ImageNormal = global::COSFIM.Forms.Properties.Resources.zoom;
            this.button_Alpha.ImagePressed = null;
            this.button_Alpha.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Alpha.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Alpha.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Alpha.Location = new System.Drawing.Point(330, 36);
            this.button_Alpha.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Alpha.Name = "button_Alpha";
            this.button_Alpha.OffsetPressedContent = true;
            this.button_Alpha.Size = new System.Drawing.Size(34, 34);
            this.button_Alpha.StretchImage = false;
            this.button_Alpha.TabIndex = 16;
            this.button_Alpha.TextDropShadow = false;
            this.button_Alpha.Click += new System.EventHandler(this.button_Alpha_Click);
            // 
            // groupBox_RainRevision
            // 
            this.groupBox_RainRevision.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.groupBox_RainRevision.Controls.Add(this.radioButton_RDS);
            this.groupBox_RainRevision.Controls.Add(this.radioButton_AVG);
            this.groupBox_RainRevision.Controls.Add(this.label8);
            this.groupBox_RainRevision.Controls.Add(this.label_IsAlpha);
            this.groupBox_RainRevision.ForeColor = System.Drawing.Color.Sienna;
            this.groupBox_RainRevision.Location = new System.Drawing.Point(21, 20);
            this.groupBox_RainRevision.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_RainRevision.Name = "groupBox_RainRevision";
            this.groupBox_RainRevision.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_RainRevision.Size = new System.Drawing.Size(354, 60);
            this.groupBox_RainRevision.TabIndex = 15;
            this.groupBox_RainRevision.TabStop = false;
            this.groupBox_RainRevision.Text = "강우보정 방법";
            // 
            // radioButton_RDS
            // 
            this.radioButton_RDS.Checked = true;
            this.radioButton_RDS.ForeColor = System.Drawing.Color.Sienna;
            this.radioButton_RDS.Location = new System.Drawing.Point(23, 24);
            this.radioButton_RDS.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_RDS.Name = "radioButton_RDS";
            this.radioButton_RDS.Size = new System.Drawing.Size(69, 30);
            this.radioButton_RDS.TabIndex = 0;
            this.radioButton_RDS.TabStop = true;
            this.radioButton_RDS.Text = "RDS";
            this.radioButton_RDS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_AVG
            // 
            this.radioButton_AVG.ForeColor = System.Drawing.Color.Sienna;
            this.radioButton_AVG.Location = new System.Drawing.Point(91, 24);
            this.radioButton_AVG.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_AVG.Name = "radioButton_AVG";
            this.radioButton_AVG.Size = new System.Drawing.Size(69, 30);
            this.radioButton_AVG.TabIndex = 0;
            this.radioButton_AVG.Text = "AVG";
            this.radioButton_AVG.CheckedChanged += new System.EventHandler(this.radioButton_AVG_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Sienna;
            this.label8.Location = new System.Drawing.Point(164, 26);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 18);
            this.label8.TabIndex = 0;
            this.label8.Text = "보정비율";
            // 
            // label_IsAlpha
            // 
            this.label_IsAlpha.AutoSize = true;
            this.label_IsAlpha.ForeColor = System.Drawing.Color.Sienna;
            this.label_IsAlpha.Location = new System.Drawing.Point(240, 26);
            this.label_IsAlpha.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_IsAlpha.Name = "label_IsAlpha";
            this.label_IsAlpha.Size = new System.Drawing.Size(62, 18);
            this.label_IsAlpha.TabIndex = 9;
            this.label_IsAlpha.Text = "미설정";
            // 
            // groupBox_DSS
            // 
            this.groupBox_DSS.Enabled = false;
            this.groupBox_DSS.ForeColor = System.Drawing.Color.Sienna;
            this.groupBox_DSS.Location = new System.Drawing.Point(399, 20);
            this.groupBox_DSS.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_DSS.Name = "groupBox_DSS";
            this.groupBox_DSS.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_DSS.Size = new System.Drawing.Size(360, 63);
            this.groupBox_DSS.TabIndex = 17;
            this.groupBox_DSS.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(11, 36);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(800, 490);
            this.tabControl.TabIndex = 38;
            // 
            // groupBox_ForecastRain
            // 
            this.groupBox_ForecastRain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.groupBox_ForecastRain.Controls.Add(this.tabControl);
            this.groupBox_ForecastRain.ForeColor = System.Drawing.Color.Sienna;
            this.groupBox_ForecastRain.Location = new System.Drawing.Point(21, 92);
            this.groupBox_ForecastRain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_ForecastRain.Name = "groupBox_ForecastRain";
            this.groupBox_ForecastRain.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox_ForecastRain.Size = new System.Drawing.Size(826, 540);
            this.groupBox_ForecastRain.TabIndex = 14;
            this.groupBox_ForecastRain.TabStop = false;
            this.groupBox_ForecastRain.Text = "예측강우";
            // 
            // imageList_Pattern
            // 
            this.imageList_Pattern.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_Pattern.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_Pattern.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // textBox_Rate
            // 
            this.textBox_Rate.Enabled = false;
            this.textBox_Rate.Location = new System.Drawing.Point(686, 44);
            this.textBox_Rate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox_Rate.Name = "textBox_Rate";
            this.textBox_Rate.Size = new System.Drawing.Size(55, 28);
            this.textBox_Rate.TabIndex = 21;
            this.textBox_Rate.Text = "0";
            this.textBox_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Rate.Value = 0D;
            this.textBox_Rate.ValueChanged += new System.EventHandler(this.textBox_Rate_ValueChanged);
            // 
            // ForecastRainfallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 645);
            this.Controls.Add(this.textBox_Rate);
            this.Controls.Add(this.textBox_Count);
            this.Controls.Add(this.DefaultLabel1);
            this.Controls.Add(this.DefaultLabel2);
            this.Controls.Add(this.checkBox_DSS);
            this.Controls.Add(this.button_Alpha);
            this.Controls.Add(this.groupBox_RainRevision);
            this.Controls.Add(this.groupBox_DSS);
            this.Controls.Add(this.groupBox_ForecastRain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ForecastRainfallForm";
            this.Text = "예측강우 설정";
            this.groupBox_RainRevision.ResumeLayout(false);
            this.groupBox_RainRevision.PerformLayout();
            this.groupBox_ForecastRain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 이벤트 핸들러

        /// <summary>
        /// Forwards the original sender and arguments; the label changes only when the owner later
        /// sets IsAlpha.
        /// </summary>
        private void button_Alpha_Click(object sender, EventArgs e)
        {
            if (this.AlphaClick != null) 
            {
                this.AlphaClick(sender, e);
            }
        }

        /// <summary>
        /// Re-raises the click as the form's own Click event.
        /// </summary>
        private void groupBox_ForecastRain_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        /// <summary>
        /// Both radio handlers write the same flag, one from RDS and one from the negation of AVG,
        /// so either button's event yields the same result.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == this.river)
                {
                    return;
                }

                this.river.IsRDS = this.radioButton_RDS.Checked;
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// A change to AVG alone is enough to update IsRDS, whatever order the two radio events
        /// fire in.
        /// </summary>
        private void radioButton_AVG_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == this.river)
                {
                    return;
                }

                this.river.IsRDS = !this.radioButton_AVG.Checked;
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Casts CurrentData to OptionData without a check. The checkbox is only made visible when
        /// CurrentData is OptionData.
        /// </summary>
        private void checkBox_DSS_CheckedChanged(object sender, EventArgs e)
        {
            if (null == this.river) return;
            (this.river.CurrentData as OptionData).IsDSS = this.checkBox_DSS.Checked;

            // Every DSS input follows the checkbox state, so the count and rate can be edited only
            // while DSS is on.
            this.groupBox_DSS.Enabled = this.checkBox_DSS.Checked;
            this.DefaultLabel1.Enabled = this.checkBox_DSS.Checked;
            this.DefaultLabel2.Enabled = this.checkBox_DSS.Checked;
            this.textBox_Count.Enabled  = this.checkBox_DSS.Checked;
            this.textBox_Rate.Enabled = this.checkBox_DSS.Checked;
            // Reloads the stored count into the editor whenever the checkbox toggles.
            this.textBox_Count.Value = (this.river.CurrentData as OptionData).DSSCount;

            if (this.checkBox_DSS.Checked)
            {
                // Running the count handler directly applies its minimum of 2 and stores the count
                // even when the editor value did not change.
                this.textBox_Count_ValueChanged(null, null);
            }
            else
            {
                if (this.DssClick != null)
                {
                    this.DssClick(this.checkBox_DSS, EventArgs.Empty);
                }
            }


        }

        /// <summary>
        /// Enforces a minimum of 2. For example, 1 is reset to 2 and the method returns without
        /// storing, while 3.7 is stored as 3 through the int cast.
        /// </summary>
        private void textBox_Count_ValueChanged(object sender, EventArgs e)
        {
            if (this.river == null) return;
            if (this.textBox_Count.Value < 2)
            {
                this.textBox_Count.Value = 2;
                return;
            }
            else
            {
                (this.river.CurrentData as OptionData).DSSCount = (int)this.textBox_Count.Value;
            }
        }

        /// <summary>
        /// The rate is stored as entered, with no range check, while river is set.
        /// </summary>
        private void textBox_Rate_ValueChanged(object sender, EventArgs e)
        {
            if (this.river == null) return;
            (this.river.CurrentData as OptionData).DSSRate = this.textBox_Rate.Value;
        }

        #endregion 이벤트 핸들러

        #endregion 메소드
    }
}
