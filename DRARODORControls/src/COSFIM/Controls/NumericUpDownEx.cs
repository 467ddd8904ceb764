/*
 * Turns each wheel event into one simulated Up or Down key via SendKeys, zero delta meaning Down;
 * base wheel handling never runs.
 */
namespace COSFIM.Controls
{
    using System.Windows.Forms;

    public class NumericUpDownEx : NumericUpDown
    {
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                SendKeys.Send("{Up}");
            }
            else
            {
                SendKeys.Send("{Down}");
            }
        }
    }
}
