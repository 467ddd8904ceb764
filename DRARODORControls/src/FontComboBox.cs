/*
 * Fills a drop-down list with the installed font families that support a regular style, and draws
 * each name in its own face. Owner-draw variable mode makes the list call OnMeasureItem to size
 * each row before OnDrawItem paints it. Both methods build a 10-point font from the item text, and
 * FontName reads back the selected name.
 */
namespace DRARODOR.Controls 
{
    using System;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;

	/// <summary>
	/// FontComboBox에 대한 요약 설명입니다.
	/// </summary>
    public class FontComboBox : System.Windows.Forms.ComboBox 
    {
        int maxwid;

        public FontComboBox()
        {
            this.MaxDropDownItems = 20;
            this.IntegralHeight = false;
            this.Sorted = false;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // Variable mode asks for each item's height through OnMeasureItem instead of using one
            // fixed height.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            Initialize();
        }

        private void Initialize()
        {
            foreach(FontFamily font in FontFamily.Families)
            {
                // Only families with a regular style are listed, which matches the regular
                // 10-point font that the measure and draw code create from each name.
                if(font.IsStyleAvailable(FontStyle.Regular) == true)
                {
                    Items.Add(font.Name);
                }
            }

            if(Items.Count > 0)
            {
                // Preselects the first font in FontFamily.Families order, since Sorted is off.
                SelectedIndex = 0;
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if(e.Index > -1)
            {
                int wid = 0;
                string fname = Items[e.Index].ToString();
                Graphics g = e.Graphics;
                using(Font font = new Font(fname,10))
                {
                    // The name is measured in its own face. A face whose text measures 24 pixels
                    // high still gets a row of 20 after the cap below.
                    e.ItemHeight = (int)g.MeasureString(fname,font).Height;
                    wid = (int)g.MeasureString(fname,font).Width;
                }
                // maxwid keeps the widest name measured so far.
                if(wid > maxwid)
                {
                    maxwid = wid;
                }

                if(e.ItemHeight > 20)
                {
                    e.ItemHeight = 20;
                }
            }

            base.OnMeasureItem (e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if(e.Index > -1)
            {
                string fname = Items[e.Index].ToString();
                using(Font font = new Font(fname,10))
                {
                    SolidBrush brushBackground = null;
                    SolidBrush brushForeground = null;
                    // Only the focus flag picks the colors: the focused row gets highlight colors,
                    // and every other row gets window colors.
                    if((e.State & DrawItemState.Focus) == DrawItemState.None)
                    {
                        brushBackground = new SolidBrush(SystemColors.Window);
                        brushForeground = new SolidBrush(SystemColors.WindowText);
                        e.Graphics.FillRectangle(brushBackground,e.Bounds.X,e.Bounds.Y,e.Bounds.Width,e.Bounds.Height);
                        e.Graphics.DrawString(fname,font,brushForeground,e.Bounds.X,e.Bounds.Y);
                    }
                    else
                    {
                        brushBackground = new SolidBrush(SystemColors.Highlight);
                        brushForeground = new SolidBrush(SystemColors.HighlightText);
                        e.Graphics.FillRectangle(brushBackground,e.Bounds.X,e.Bounds.Y,e.Bounds.Width,e.Bounds.Height);
                        e.Graphics.DrawString(fname,font,brushForeground,e.Bounds.X,e.Bounds.Y);
                    }

                    // Both brushes are disposed after drawing, and the using block releases the
                    // font.
                    if(brushBackground != null)
                    {
                        brushBackground.Dispose();
                    }

                    if(brushForeground != null)
                    {
                        brushForeground.Dispose();
                    }
                }
            }
            base.OnDrawItem (e);
        }

        public string FontName
        {
            get
            {
                return Items[this.SelectedIndex].ToString();
            }
        }
    }
}
