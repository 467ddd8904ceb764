// Stand-in for FarPoint Spread for Windows Forms 2.5: the cell types of
// FarPoint.Win.Spread.CellType and the shapes of FarPoint.Win.Spread.DrawingSpace.
// Written from how the project's callers use it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
    #region 기본 셀 종류
    /// <summary>
    /// 셀 종류의 공통 부분: 값을 글자로, 글자를 값으로 바꾸고 셀을 그린다.
    /// </summary>
    public abstract class BaseCellType
    {
        internal static string FormatGeneral(object value)
        {
            if (value == null) return "";
            if (value is double) return ((double)value).ToString(CultureInfo.CurrentCulture);
            return value.ToString();
        }

        /// <summary>
        /// 값을 보이는 글자로 바꾼다.
        /// </summary>
        internal virtual string Format(object value) { return FormatGeneral(value); }

        /// <summary>
        /// 입력한 글자를 저장할 값으로 바꾼다. 빈 글자는 null이다.
        /// </summary>
        internal virtual object Parse(string text) { return text; }

        /// <summary>
        /// 셀 하나를 그린다: 배경과 글자.
        /// </summary>
        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            Color back = isSelected ? SystemColors.Highlight : appearance.BackColor;
            Color fore = isSelected ? SystemColors.HighlightText : appearance.ForeColor;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            using (SolidBrush b = new SolidBrush(fore))
            using (StringFormat f = new StringFormat())
            {
                f.Alignment = appearance.HAlign;
                f.LineAlignment = appearance.VAlign;
                f.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(Format(value), appearance.Font ?? Control.DefaultFont, b, r, f);
            }
        }
    }

    /// <summary>
    /// Multiline, WordWrap and MaxLength are only stored here: painting goes through a DrawString
    /// layout rectangle, which wraps at word breaks whatever WordWrap says, and typed text is not
    /// cut to MaxLength, whereas the library wraps only with WordWrap set and limits input to
    /// MaxLength.
    /// </summary>
    public class TextCellType : BaseCellType
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public int MaxLength { get; set; }
    }

    /// <summary>
    /// 숫자 셀: 값은 double, 소수 자릿수에 맞춰 보인다.
    /// </summary>
    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public double MaximumValue { get; set; } = double.MaxValue;
        public double MinimumValue { get; set; } = double.MinValue;
        /// <summary>
        /// No spin buttons are drawn or handled in this stub even with SpinButton set, unlike the
        /// library, which shows them in the cell.
        /// </summary>
        public bool SpinButton { get; set; }
        public bool SpinWrap { get; set; }

        internal override string Format(object value)
        {
            double d;
            if (value == null || value is string && ((string)value).Length == 0) return "";
            try { d = Convert.ToDouble(value, CultureInfo.CurrentCulture); }
            catch (Exception) { return value.ToString(); }
            return d.ToString("F" + Math.Max(0, DecimalPlaces), CultureInfo.CurrentCulture);
        }

        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            double d = double.Parse(text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture);
            return Math.Max(MinimumValue, Math.Min(MaximumValue, d));
        }
    }

    /// <summary>
    /// 백분율 셀: 값 0.5는 "50%"로 보인다.
    /// </summary>
    public class PercentCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;

        internal override string Format(object value)
        {
            if (value == null || value is string && ((string)value).Length == 0) return "";
            try { return (Convert.ToDouble(value, CultureInfo.CurrentCulture) * 100).ToString("F" + Math.Max(0, DecimalPlaces)) + "%"; }
            catch (Exception) { return value.ToString(); }
        }

        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            string t = text.Trim();
            if (t.EndsWith("%")) return double.Parse(t.TrimEnd('%'), CultureInfo.CurrentCulture) / 100;
            return double.Parse(t, CultureInfo.CurrentCulture);
        }
    }

    public enum DateTimeFormat { UserDefined, CustomFormat }

    /// <summary>
    /// 날짜 셀: 값은 DateTime, UserDefinedFormat 형식으로 보인다.
    /// </summary>
    public class DateTimeCellType : BaseCellType
    {
        /// <summary>
        /// DateTimeFormat is never read: the pattern is always UserDefinedFormat, or yyyy-MM-dd
        /// when that is empty, while the library uses UserDefinedFormat only for
        /// DateTimeFormat.UserDefined; no drop-down calendar or spin buttons appear here either.
        /// </summary>
        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; }
        public DateTime DateDefault { get; set; }
        public DateTime TimeDefault { get; set; }
        public Calendar Calendar { get; set; }
        public bool SpinButton { get; set; }
        public bool DropDownButton { get; set; }
        public bool ReadOnly { get; set; }

        string Pattern { get { return string.IsNullOrEmpty(UserDefinedFormat) ? "yyyy-MM-dd" : UserDefinedFormat; } }

        internal override string Format(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString(Pattern);
            DateTime d;
            if (value is string && DateTime.TryParse((string)value, out d)) return d.ToString(Pattern);
            return FormatGeneral(value);
        }

        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            DateTime d;
            if (DateTime.TryParseExact(text.Trim(), Pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.Parse(text.Trim(), CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// 확인란 셀: 값은 bool.
    /// </summary>
    public class CheckBoxCellType : BaseCellType
    {
        /// <summary>
        /// The value paints through the base class as text such as True, not as the check box the
        /// library draws.
        /// </summary>
        internal override object Parse(string text)
        {
            bool b;
            return bool.TryParse(text, out b) ? b : (object)(text == "1");
        }
    }

    /// <summary>
    /// 단추 셀: 누르면 FpSpread.ButtonClicked가 일어난다.
    /// </summary>
    public class ButtonCellType : BaseCellType
    {
        /// <summary>
        /// Text and TextColor are never read; the stored value paints as plain text, not as the
        /// library's push button.
        /// </summary>
        public string Text { get; set; }
        public Color TextColor { get; set; }
    }

    /// <summary>
    /// 하이퍼링크 셀: 누르면 FpSpread.ButtonClicked가 일어난다.
    /// </summary>
    public class HyperLinkCellType : BaseCellType
    {
        /// <summary>
        /// Text is never read; the stored value paints as plain text, not as the library's link.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// 여러 선택 단추 셀: 값은 고른 항목의 번호.
    /// </summary>
    public class MultiOptionCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        /// <summary>
        /// Orientation is never read; the chosen item's text paints in place of the option buttons
        /// the library draws.
        /// </summary>
        public RadioOrientation Orientation { get; set; }

        internal override string Format(object value)
        {
            int i;
            if (value != null && int.TryParse(value.ToString(), out i) && i >= 0 && i < Items.Length) return Items[i];
            return FormatGeneral(value);
        }

        internal override object Parse(string text)
        {
            int i = Array.IndexOf(Items, text);
            return i >= 0 ? (object)i : text;
        }
    }

    /// <summary>
    /// 콤보 셀에 저장되는 값: 항목 글자, 항목 번호 또는 ItemData.
    /// </summary>
    public enum EditorValue { String, Index, ItemData }

    /// <summary>
    /// 콤보 셀: 목록에서 고른다. EditorValue가 ItemData면 셀 값은 고른 항목의 ItemData다.
    /// </summary>
    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public string[] ItemData { get; set; }
        public EditorValue EditorValue { get; set; }
        public ButtonAlign ButtonAlign { get; set; }
        /// <summary>
        /// ImageList is never read, so no item images show beside the text as they do in the
        /// library.
        /// </summary>
        public ImageList ImageList { get; set; }
        public bool Editable { get; set; }

        internal override string Format(object value)
        {
            if (value != null && EditorValue == EditorValue.ItemData && ItemData != null && Items != null)
            {
                int i = Array.IndexOf(ItemData, value.ToString());
                if (i >= 0 && i < Items.Length) return Items[i];
            }
            if (value != null && EditorValue == EditorValue.Index && Items != null)
            {
                int i = Convert.ToInt32(value);
                if (i >= 0 && i < Items.Length) return Items[i];
            }
            return FormatGeneral(value);
        }

        internal override object Parse(string text)
        {
            if (EditorValue == EditorValue.ItemData && ItemData != null && Items != null)
            {
                int i = Array.IndexOf(Items, text);
                if (i >= 0 && i < ItemData.Length) return ItemData[i];
            }
            if (EditorValue == EditorValue.Index && Items != null)
            {
                int i = Array.IndexOf(Items, text);
                if (i >= 0) return i;
            }
            return text;
        }

        /// <summary>
        /// 글자와 내림 단추를 그린다.
        /// </summary>
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            int w = Math.Min(16, r.Width);
            Rectangle button = ButtonAlign == ButtonAlign.Left
                ? new Rectangle(r.X, r.Y, w, r.Height) : new Rectangle(r.Right - w, r.Y, w, r.Height);
            Rectangle text = ButtonAlign == ButtonAlign.Left
                ? new Rectangle(r.X + w, r.Y, r.Width - w, r.Height) : new Rectangle(r.X, r.Y, r.Width - w, r.Height);
            using (SolidBrush b = new SolidBrush(isSelected ? SystemColors.Highlight : appearance.BackColor)) g.FillRectangle(b, r);
            base.PaintCell(g, text, appearance, value, isSelected, isLocked, zoomFactor);
            if (button.Width > 2 && button.Height > 2) ControlPaint.DrawComboButton(g, button, ButtonState.Normal);
        }
    }
    #endregion
}

namespace FarPoint.Win.Spread.DrawingSpace
{
    /// <summary>
    /// 그림자 방향. 설정만 된다.
    /// </summary>
    public enum ShadowDirection { BottomRight }

    /// <summary>
    /// 시트 위에 그리는 도형. Location은 시트 왼쪽 위(0행 0열)를 기준으로 한다.
    /// </summary>
    public class PSShape
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public bool CanRenderText { get; set; }
        public bool CanRotate { get; set; }
        public int AlphaBlendBackColor { get; set; } = 255;
        public ShadowDirection ShadowDirection { get; set; }
        public float ShapeOutlineThickness { get; set; } = 1;
        public Color ShapeOutlineColor { get; set; } = Color.Black;

        /// <summary>
        /// 화면의 rect에 도형을 그린다.
        /// </summary>
        internal void Paint(Graphics g, Rectangle rect)
        {
            using (SolidBrush b = new SolidBrush(Color.FromArgb(AlphaBlendBackColor, BackColor))) g.FillRectangle(b, rect);
            using (Pen p = new Pen(ShapeOutlineColor, ShapeOutlineThickness)) g.DrawRectangle(p, rect);
            if (CanRenderText && Text != null)
            {
                using (SolidBrush b = new SolidBrush(ForeColor))
                using (StringFormat f = new StringFormat())
                {
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    g.DrawString(Text, Control.DefaultFont, b, rect, f);
                }
            }
        }
    }

    /// <summary>
    /// 사각형 도형.
    /// </summary>
    public class RectangleShape : PSShape
    {
    }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.DrawingSpace;

    /// <summary>
    /// 시트의 도형 목록과 보이는 영역의 끝 행/열.
    /// </summary>
    public class SpreadContainer
    {
        readonly SheetView sheet;
        internal readonly List<PSShape> Shapes = new List<PSShape>();

        internal SpreadContainer(SheetView sheet) { this.sheet = sheet; }

        public void AddShape(PSShape shape)
        {
            Shapes.Add(shape);
            sheet.NotifyPaint();
        }

        public void ClearShapes()
        {
            Shapes.Clear();
            sheet.NotifyPaint();
        }

        public PSShape GetShape(string name)
        {
            return Shapes.Find(s => s.Name == name);
        }

        /// <summary>
        /// 화면에 보이는 마지막 행.
        /// </summary>
        public int BottomRow
        {
            get { return sheet.Owner != null ? sheet.Owner.LastVisible(true) : sheet.RowCount - 1; }
        }

        /// <summary>
        /// 화면에 보이는 마지막 열.
        /// </summary>
        public int RightColumn
        {
            get { return sheet.Owner != null ? sheet.Owner.LastVisible(false) : sheet.ColumnCount - 1; }
        }
    }
}
