/*
 * Edits three whole-number step counts of a River. Assigning a River through the indexer copies
 * its FirstTime, SecondTime and ThirdTime into three numeric boxes, and the Apply button writes
 * the boxes back into that same River object. The River kept by the indexer is the only shared
 * state, and Apply does nothing until one has been set. The close button only closes the form, so
 * values that were not applied are dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Forms;
using FLDWAV.Data;
using IDataObject = DRARODOR.Data.IDataObject;

namespace FLDWAV.Forms
{
    /// <summary>
    /// 모의환경 창: 수계(River)의 예비 구간(FirstTime: 시작 값 유지, SecondTime: 선형 증가,
    /// ThirdTime: 첫 값 유지, 모두 시간 단계 수)을 고친다. [0] = River.
    /// </summary>
    internal class ConfigForm : BaseForm
    {
        /// <summary>
        /// Holds the last value given to the indexer, cast to River. It is null when that value was
        /// not a River, which makes Apply return without doing anything.
        /// </summary>
        private River river;
        private NumericUpDown numericUpDown_First;
        private NumericUpDown numericUpDown_Second;
        private NumericUpDown numericUpDown_Third;

        /// <summary>
        /// 모의환경 창을 만듭니다.
        /// </summary>
        public ConfigForm()
        {
            this.Name = "ConfigForm";
            this.Text = "모의환경";
            this.ClientSize = new Size(260, 150);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;

            // Rows are stacked 30 pixels apart (12, 42, 72), so the buttons at y 112 sit below the
            // last row.
            this.numericUpDown_First = this.AddRow("초기 유지 구간", 12);
            this.numericUpDown_Second = this.AddRow("증가 구간", 42);
            this.numericUpDown_Third = this.AddRow("안정 구간", 72);

            Button button_Apply = new Button();
            button_Apply.Name = "button_Apply";
            button_Apply.Text = "적용";
            button_Apply.SetBounds(100, 112, 70, 26);
            button_Apply.Click += new EventHandler(this.button_Apply_Click);
            Button button_Close = new Button();
            button_Close.Text = "닫기";
            button_Close.SetBounds(180, 112, 70, 26);
            button_Close.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { button_Apply, button_Close });
            // Pressing Enter applies the values without closing the form.
            this.AcceptButton = button_Apply;
        }

        /// <summary>
        /// Places a caption, a numeric box and a unit label on one row at the given top y. The
        /// labels are moved 3 pixels down so their text lines up with the box. Only the numeric box
        /// is returned, because it is the only control read later.
        /// </summary>
        private NumericUpDown AddRow(string caption, int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, y + 3, 110, 20);
            NumericUpDown numeric = new NumericUpDown();
            // Minimum stays at the NumericUpDown default of 0 and DecimalPlaces at 0, so the
            // accepted range is whole numbers from 0 to 1000. Assigning a River value outside this
            // range makes the Value setter throw ArgumentOutOfRangeException.
            numeric.Maximum = 1000;
            numeric.SetBounds(130, y, 80, 23);
            Label unit = new Label();
            unit.Text = "단계";
            unit.SetBounds(215, y + 3, 40, 20);
            this.Controls.AddRange(new Control[] { label, numeric, unit });
            return numeric;
        }

        /// <summary>
        /// [0] = River. 넣으면 그 수계의 예비 구간을 보여 준다.
        /// </summary>
        public override IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                // The base keeps the value before the cast, so the getter returns it even when it
                // is not a River. The index is not checked, so a River given at any slot becomes
                // the edited river.
                base[index] = value;
                this.river = value as River;
                if (this.river == null) return;

                this.numericUpDown_First.Value = this.river.FirstTime;
                this.numericUpDown_Second.Value = this.river.SecondTime;
                this.numericUpDown_Third.Value = this.river.ThirdTime;
            }
        }

        // 입력한 값을 수계에 넣는다.
        private void Apply()
        {
            if (this.river == null) return;

            // The casts lose nothing, because the boxes only hold whole numbers from 0 to 1000.
            this.river.FirstTime = (int)this.numericUpDown_First.Value;
            this.river.SecondTime = (int)this.numericUpDown_Second.Value;
            this.river.ThirdTime = (int)this.numericUpDown_Third.Value;
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            try
            {
                this.Apply();
            }
            catch (Exception ex)
            {
                // Any exception thrown while applying goes to TraceWriter instead of escaping the
                // click handler.
                this.TraceWriter(ex);
            }
        }
    }
}
