/*
 * Sets the cell type of each sheet column from text in its label. The label decides the number
 * format of the water level, flow and rainfall columns that CreateDataTable produces.
 */
namespace COSFIM.Forms.DrawGraph
{
    using DRARODOR.Component;

    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;


    /// <summary>
    /// Holds no state, so one instance can be applied to any number of sheets.
    /// </summary>
    class SheetDecimalPlaceManager
    {
        /// <summary>
        /// Sheet를 입력받아 해당 SheetColumn 의 자료형을 SheetCellType으로 설정하여준다.
        /// </summary>
        /// <param name="view">시트객체 </param>
        public void SetApply(SheetView view)
        {
            // The three formats are built with arguments 1, 3 and 4.
            NumberCellType mmCellType = Sheet.NumberCellType(1);

            NumberCellType flowCellType = Sheet.NumberCellType(3);
            NumberCellType elCellType = Sheet.NumberCellType(4);
            
            foreach ( Column column in view.Columns )
            {
                // The checks are not exclusive, so a later match overrides an earlier one. Columns
                // matching none of the three keep their current cell type.
                if ( column.Label.IndexOf("mm") != -1 )
                    column.CellType = mmCellType;
                if (column.Label.IndexOf("㎥/s") != -1)
                    column.CellType = flowCellType;
                if (column.Label.IndexOf("수위") != -1)
                    column.CellType = elCellType;
            }
        }
    }
}
