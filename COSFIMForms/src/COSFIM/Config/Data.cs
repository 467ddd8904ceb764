/*
 * Holds display settings as plain properties over backing fields: a font name, a font size
 * starting at 12, and a view process path starting empty.
 */
using DRARODOR.Data;

namespace COSFIM.Config
{
    class Data : IDataObject
    {
        private string fontName = "휴먼옛체";
        private int fontSize = 12;
        private string viewProcessPath = string.Empty;

        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }

        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public string ViewProcessPath
        {
            get { return viewProcessPath; }
            set { viewProcessPath = value; }
        }
    }
}
