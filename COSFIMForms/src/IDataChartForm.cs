/*
 * Write-only contract giving a chart form its data table and date format.
 */
using System.Data;

namespace COSFIM.Forms
{
    interface IDataChartForm
    {
        DataTable DataSource
        { set;}

        string DateTimeFormat
        { set;}

        void Dispose();
    }
}
