/*
 * A WinForms control that shows a grid of numbered buttons, highlights the selected one and
 * reports the choice through ButtonClick as a 1-based index. Assigning Data starts the flow: it
 * sets the button count, then DrawButton rebuilds the buttons, taking their names from one of two
 * spec files depending on the data's runtime type. Button_Click and the IsUnitPart setter then
 * change the highlight and the shared selectIndex, and raise ButtonClick.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Controls;
using DRARODOR.Data;

namespace COSFIM.Controls
{
    public class MiddleStation : BaseControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolTip toolTip;
        private int middleStationCount;
        /// <summary>
        /// The runtime type picks the name source: OptionData looks names up by data.Name, any
        /// other type looks them up by waterSystemCode.
        /// </summary>
        private COSFIM.Data.BaseOptionData data;
        /// <summary>
        /// Holds the 1-based number of the highlighted button, or 0 after IsUnitPart is set to
        /// false.
        /// </summary>
        private int selectIndex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);

            this.SuspendLayout();
            // 
            // MiddleStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MiddleStation";
            this.Size = new System.Drawing.Size(248, 104);
            this.ResumeLayout(false);

        }

        [System.ComponentModel.Description("중권역 컨트롤의 자식 버튼을 클릭할 때 발생합니다.")]
        public event COSFIM.Controls.MiddleStationClickHandler ButtonClick;

        #region Constructor
        /// <summary>
        /// Starts at -1 but the constructor always overwrites it. It is only read when DrawButton
        /// runs for non-OptionData data.
        /// </summary>
        private int waterSystemCode = -1;

        public MiddleStation(int waterSystemCode)
        {
            this.InitializeComponent();

            this.waterSystemCode = waterSystemCode;
        }
        #endregion

        #region Method
        /// <summary>
        /// Replaces every child button with middleStationCount new ones, then raises ButtonClick
        /// for the first one, which starts highlighted.
        /// </summary>
        private void DrawButton()
        {
            try
            {
                this.SuspendLayout();

                IO.SPEC.WLOBSSPECReader WLOBS = null;
                IO.SPEC.SubBasinSPECReader subbasin = null;

                bool isOptionData = data is COSFIM.Data.OptionData;

                if (isOptionData)
                {
                    WLOBS = new IO.SPEC.WLOBSSPECReader("C:\\COSFIM\\GUI\\WLOBS.SPEC");
                }
                else
                {
                    subbasin = new IO.SPEC.SubBasinSPECReader("C:\\COSFIM\\GUI\\SUBBASIN.SPEC");
                }

                toolTip.RemoveAll();
                // Runs backwards because RemoveAt shifts the later indices down. Children that are
                // not buttons are kept.
                for (int j = this.Controls.Count - 1; j >= 0; j--)
                {
                    if (this.Controls[j] is Button)
                    {
                        Control old = this.Controls[j];
                        this.Controls.RemoveAt(j);
                        old.Dispose();
                    }
                }

                // All the buttons created in this pass share this one Font object.
                Font _font = new Font("굴림체", 8);

                for (int i = 0; i < middleStationCount; i++)
                {
                    Button button = new Button();
                    button.FlatStyle = FlatStyle.System;
                    if (i == 0)
                    {
                        button.BackColor = Color.BlueViolet;
                        button.ForeColor = Color.White;
                    }
                    else
                    {
                        button.BackColor = Color.AliceBlue;
                        button.ForeColor = Color.Black;
                    }
                    button.FlatStyle = FlatStyle.Popup;
                    button.Size = new System.Drawing.Size(85, 24);
                    // The 1-based number stored here is what Button_Click reads back into
                    // selectIndex.
                    button.Tag = i + 1;
                    button.Font = _font;
                    // Three 85x24 buttons per row. For example, i = 4 gives column 1 and row 1, so
                    // the location is (95, 34).
                    button.Location = new Point(10 + 85 * (i % 3), 10 + Convert.ToInt32(24 * Math.Floor(i / 3.0)));

                    string name;

                    if (isOptionData)
                    {
                        name = WLOBS.GetName(this.data.Name, i);
                    }
                    else
                    {
                        name = subbasin.GetName(this.waterSystemCode, i);
                    }

                    button.Text = (i + 1).ToString() + ". " + name;
                    toolTip.SetToolTip(button, name);

                    this.Controls.Add(button);

                    button.Click += new EventHandler(Button_Click);
                }

                // The sender is null and the index is 1, so listeners learn of the default
                // selection without a click.
                if (null != ButtonClick)
                {
                    ButtonClick(null, 1);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a spec file that cannot be read, is only traced. Buttons
                // added before the failure stay on the control.
                Trace.WriteLine(ex.Message + Environment.NewLine, "MiddleStation Control - DrawButton");
            }
            finally
            {
                // Runs even after an exception, so it always balances the SuspendLayout call at
                // the start.
                this.ResumeLayout(true);
            }
        }
        #endregion

        #region Event Method
        /// <summary>
        /// Resets every button to the unselected colours first, so only the clicked button ends up
        /// highlighted.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.Controls)
            {
                if (control is Button)
                {
                    control.BackColor = Color.AliceBlue;
                    control.ForeColor = Color.Black;
                }
            }

            // This handler is only attached to buttons made in DrawButton, so the cast is expected
            // to succeed.
            Button button = sender as Button;
            button.BackColor = Color.BlueViolet;
            button.ForeColor = Color.White;

            this.selectIndex = Convert.ToInt32(button.Tag);

            if (null != ButtonClick)
            {
                ButtonClick(sender, this.selectIndex);
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// Write-only. False disables all buttons and reports index 0. True enables them,
        /// highlights the first button in Controls order and reports index 1.
        /// </summary>
        public bool IsUnitPart
        {
            set
            {
                if (value == false)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control is Button)
                        {
                            control.Enabled = false;
                            control.BackColor = Color.AliceBlue;
                            control.ForeColor = Color.Black;
                        }
                    }
                    this.selectIndex = 0;

                    if (null != ButtonClick)
                    {
                        ButtonClick(null, this.selectIndex);
                    }
                }
                else
                {
                    bool first = false;

                    foreach (Control control in this.Controls)
                    {
                        if (control is Button)
                        {
                            if (first == false)
                            {
                                first = true;

                                control.BackColor = Color.BlueViolet;
                                control.ForeColor = Color.White;
                            }
                            control.Enabled = true;
                        }
                    }
                    this.selectIndex = 1;

                    if (null != ButtonClick)
                    {
                        ButtonClick(null, this.selectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Setting this does not redraw. The new code takes effect the next time Data is assigned.
        /// </summary>
        public int WaterSystemCode
        {
            set
            {
                this.waterSystemCode = value;
            }
            get
            {
                return this.waterSystemCode;
            }
        }

        public COSFIM.Data.BaseOptionData Data
        {
            set
            {
                data = value;
                // The count is one less than the parameter array length. For example, a length of
                // 7 gives 6 buttons, and a length of 0 gives -1, which draws nothing.
                middleStationCount = value.Parameter.Length - 1;
                this.DrawButton();
            }
            get
            {
                return this.data;
            }
        }

        /// <summary>
        /// The setter only stores the value. It neither moves the highlight nor raises ButtonClick.
        /// </summary>
        public int SelectIndex
        {
            set
            {
                selectIndex = value;
            }
            get
            {
                return this.selectIndex;
            }
        }
        #endregion
    }
}
