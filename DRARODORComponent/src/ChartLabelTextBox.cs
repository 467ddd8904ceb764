/*
 * A blue text box with white text that can be nudged around its parent with the arrow keys.
 * Pressing F2 turns on move mode. After that, each arrow key is marked handled so the caret stays
 * put, and each plain arrow key shifts the box 5 pixels.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRARODOR.Component
{
	/// <summary>
	/// ChartLabelTextBox의 요약 설명입니다.
	/// </summary>
	public class ChartLabelTextBox : System.Windows.Forms.TextBox
	{
        /// <summary>
        /// Once F2 sets this, nothing clears it, so move mode lasts for the life of the control.
        /// </summary>
        private bool moveFlag = false;
        public ChartLabelTextBox() {

            BackColor = Color.Blue;
            ForeColor = Color.White;
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown (e);

            if(e.KeyCode == Keys.F2) {
                moveFlag = true;
            }
            if(moveFlag) {
                if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                    || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// The move happens here, during key preprocessing. Only unmodified arrow keys match the
        /// cases, so arrows with modifiers do not move the box.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if(moveFlag) {
                switch(keyData) {
                    case Keys.Left :
                        Location = new Point(Location.X - 5, Location.Y);
                        break;
                    case Keys.Up :
                        Location = new Point(Location.X, Location.Y - 5);
                        break;
                    case Keys.Right :
                        Location = new Point(Location.X + 5, Location.Y);
                        break;
                    case Keys.Down :
                        Location = new Point(Location.X, Location.Y + 5);
                        break;
                }
            }
            Focus();

            return base.IsInputKey(keyData);
        }
	}
}
