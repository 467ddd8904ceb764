/*
 * Base for writers that copy a GraphForm's data into an Excel sheet. Subclasses implement Fill and
 * share the date helper.
 */
using DRARODOR.Excel2003;

namespace COSFIM.Forms.Sub
{
    using DRARODOR.Data;

    internal abstract class BaseExcelFiller
    {
        protected const string DateFormat = "MM/dd\nHH:mm";

        public abstract void Fill(ExcelSheet sheet, GraphForm view);

        /// <summary>
        /// Returns "-" for DateTime.MinValue. Otherwise returns month/day, a newline, then
        /// hour:minute, with any '-' turned into '/'.
        /// </summary>
        protected string ValidateDate(SimpleDateTime date)
        {
            if (date.Date != System.DateTime.MinValue)
            {
                return date.Date.ToString(DateFormat).Replace('-', '/');
            }

            return "-";
        }
    }
}
