/*
 * Carries a fixed mouse point and mutable text; ChartDescript fills Text, raises CreatedString and
 * returns whatever Text holds afterward, so handlers replace the tooltip by assigning it.
 */
using System;
using System.Drawing;

namespace DRARODOR.Component
{
	/// <summary>
	/// ChartEventArgs의 요약 설명입니다.
	/// </summary>
    public class CreateStringEventArgs : EventArgs
    {
        private string text;
        private readonly Point pt;

        public CreateStringEventArgs(string text, Point pt)
        {
            this.text = text;
            this.pt = pt;
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public Point Point
        {
            get { return pt; }
        }
    }
}
