/*
 * Fills one Excel sheet for a graph view. It names the sheet after the chart title and pastes the
 * chart image at A4. It then writes the start, current and end times and reads the workspace PLT
 * file for the river's file code. The station's record is chosen through the BLC channel number.
 * Rainfall, water level, inflow and output values go into rows 38 to 42. If the PLT file is
 * missing, it shows a message and stops after the times.
 */
namespace COSFIM.Forms.Sub
{
    using System;
    using System.Drawing;
    using System.IO;

    using DRARODOR.Component;
    using DRARODOR.Excel2003;

    using COSFIM.Data;
    using COSFIM.IO;
    using System.Windows.Forms;

    internal class HnOBSWLFiller : BaseExcelFiller
    {
        public override void Fill(ExcelSheet sheet, GraphForm view)
        {
            var title = view.ChartTitle;

            // Excel sheet names may not contain ':', so colons become '-'.
            sheet.Name = title.Replace(":", "-");

            try
            {
                var chart = ((COSFIM.Forms.GraphForm)view).Chart;

                var img = ((DRARODOR.Component.Chart)chart).Image;

                // Any failure in the casts or the image insert is caught, and the cell below gets
                // a message. The rest of the sheet is still filled.
                sheet.InsertRangeImage(img, new Size(1255, 993), "A4");
            }
            catch (Exception)
            {
                sheet[4, 1] = "그림 저장에 실패 했습니다.";
            }
            var river = view.River;

            // Title Cell
            sheet[2, 5] = title;

            // The indexer is [row, column], matching A4 being [4, 1].
            sheet[38, 2] = river.StartTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[39, 2] = river.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[40, 2] = river.EndTime.Date.ToString(DateFormat).Replace('-', '/');

            // A file code of AB gives C:\COSFIM\WRKSPACE\ABMF.PLT.
            var pltPath = string.Format("{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", river.HData.FileCode);

            if (!File.Exists(pltPath))
            { 
                DRARODOR.Util.InfoMessage(string.Concat(title.IndexOf(' '), "PLT 파일이 존재하지 않습니다."));
                return;
            }

            PltReader reader = new PltReader(pltPath, river.HData.CurrentTime.Year);

            BLCReader limit = new BLCReader(string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", river.HData.FileCode), true);

            // The channel number is 1-based, so channel 3 selects index 2 of reader[1].
            PltData pltData = reader[1][limit.GetWLSTNChannelNumber(((Control)view).Text) - 1];

            // 강우 부분
            sheet[38, 5] = pltData.RainFall.Obs.ToString();
            // Forecast on the first line, and observed plus forecast on the second: 25 forecast
            // with 10 observed gives "25\n35".
            sheet[39, 5] = string.Format("{0}\n{1}", pltData.RainFall.Forecast, pltData.RainFall.Obs + pltData.RainFall.Forecast);
            sheet[40, 5] = this.ValidateDate(pltData.RainFall.StartTime);
            sheet[41, 5] = pltData.RainFall.ContinuanceTime.ToString();
            sheet[42, 5] = ((ForecastRainfallPattern)pltData.RainFall.Pattern).ToString();

            // 수위 부분
            sheet[38, 7] = pltData.WaterLevel.Current.ToString();
            // Two decimals: 12.3456 becomes "12.35".
            sheet[39, 7] = pltData.WaterLevel.Max.ToString("0.00");
            sheet[40, 7] = this.ValidateDate(pltData.WaterLevel.Generate);

            // These values use one decimal: 1234.56 becomes "1234.6".
            sheet[38, 9] = pltData.Inflow.Current.ToString("0.0");
            sheet[39, 9] = pltData.Inflow.Forecast.ToString("0.0");
            sheet[40, 9] = pltData.Inflow.Max.ToString("0.0");

            sheet[38, 11] = pltData.Inflow.Obs.ToString("0.0");
            sheet[40, 11] = this.ValidateDate(pltData.Inflow.Generate);

            sheet[38, 13] = pltData.Output.Max.ToString("0.0");
            sheet[39, 13] = pltData.Output.Real.ToString("0.0");
            sheet[40, 13] = pltData.Output.Rate.ToString("0.0");
        }
    }
}
