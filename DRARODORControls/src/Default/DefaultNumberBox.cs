/*
 * Restricts a text box to numeric keystrokes for the current culture and keeps a double in step
 * with its text, raising ValueChanged on every text change. Typing updates the number through
 * OnTextChanged, and setting Value writes the text, which runs the same path again.
 */
namespace DRARODOR.Controls.Default
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Globalization;

    /// <summary>
    /// DefaultNumberBox에 대한 요약 설명입니다.
    /// </summary>
    [System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
    [Serializable]
    [DefaultEvent("ValueChanged")]
    public class DefaultNumberBox : System.Windows.Forms.TextBox , IBaseControl
    {
        private double value;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo numInfo = CultureInfo.CurrentCulture.NumberFormat;

            String decimalSeparator = numInfo.NumberDecimalSeparator;
            String groupSeparator   = numInfo.NumberGroupSeparator;
            String negativeSign     = numInfo.NegativeSign;

            String keyInput         = e.KeyChar.ToString();

            // Each separator is compared as a one-character string. In en-US the keys '.', ',' and
            // '-' pass, as does Backspace, while a letter such as 'a' is consumed below.
            if(Char.IsDigit(e.KeyChar) == true || 
               keyInput.Equals(decimalSeparator) || 
               keyInput.Equals(groupSeparator) || 
               keyInput.Equals(negativeSign) || 
               e.KeyChar == (char) Keys.Back) 
            {
                // Digits and DigitSeparators is OK
            }
            else if((ModifierKeys & (Keys.Control | Keys.Alt)) != 0)
            {
                // let the edit control handle control and alt key combinations
            }
            else 
            {
                // Consume this invalid key.
                e.Handled = true;
            }
            base.OnKeyPress (e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Empty text becomes "0". Setting Text re-enters this method, so ValueChanged fires
            // once for each pass.
            if(this.Text.Length == 0)
            {
                value = 0.00f;
                base.Text = value.ToString();
            }
            else
            {
                double parsed;
                // Text that does not parse, such as a lone "-", leaves the previous value in
                // place.
                if(double.TryParse(this.Text, out parsed))
                {
                    value = parsed;
                }
            }
			// Raised before base.OnTextChanged, so ValueChanged handlers run ahead of TextChanged
			// handlers.
			if(ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
            base.OnTextChanged (e);
        }

		[Description("값이 변경될 때 발생합니다.")]
		public event EventHandler ValueChanged;

		[Description("컨트롤의 값을 가져오거나 설정합니다.")]
        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                base.Text = value.ToString();
            }
        }

        /// <summary>
        /// Hidden from the property grid, which leaves Value as the number shown there.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
