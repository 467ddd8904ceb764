/*
 * Labels each row of a sheet with its own timestamp, counting timeUnit minutes per row from
 * startDate.
 */
using System ;
using System . Collections . Generic ;
using System . Text ;
using FarPoint . Win . Spread . Model ;
using FarPoint . Win . Spread . CellType ;
using FarPoint . Win . Spread ;

namespace COSFIM . Controls
{
    class RowHeaderRender
    {         
        /// <summary>
        /// A private constructor leaves the static Render as the only entry point.
        /// </summary>
        private RowHeaderRender() { }

        public static void Render(SheetView sheet, DateTime startDate, int timeUnit)
        {
            // With timeUnit 30, row 2 shows startDate plus 60 minutes in 24-hour yyyy-MM-dd HH:mm
            // form.
            for (int i = 0; i < sheet.RowCount; i++)
                sheet.Rows[i].Label = startDate.AddMinutes(timeUnit * i).ToString("yyyy-MM-dd HH:mm");
            
        }
    }
}
