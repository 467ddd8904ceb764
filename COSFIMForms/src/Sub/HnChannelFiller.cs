/*
 * Fills an Excel report sheet for one graph view. It first names the sheet, pastes the chart image
 * and writes the river's start, current and end times. It then reads the workspace MF.PLT file for
 * the river's file code and writes rainfall, water level, inflow and output figures into fixed
 * cells. A missing PLT file stops the fill after the times, and an image failure only leaves a
 * message in the sheet.
 */
using System;

using System.Drawing;
using System.IO;

using DRARODOR.Component;
using DRARODOR.COSFIM;
using DRARODOR.Data;
using DRARODOR.Excel2003;
using DRARODOR.Forms;
using static DRARODOR.Util;

using COSFIM.Controls;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Shared;

using Draw.Core;

using DRARODOR;
using Chart = DRARODOR.Component.Chart;
using Exception = System.Exception;


namespace COSFIM.Forms.Sub
{
    class HnChannelFiller : BaseExcelFiller
    {
        public override void Fill(ExcelSheet sheet, GraphForm view)
        {
            string chartTitle = view.ChartTitle;
            // Excel does not allow ':' in sheet names, so colons in the title become hyphens.
            sheet.Name = chartTitle.Replace(":", "-");

            System.Drawing.Image image;

            try
            {
                image = ((Chart)view.Chart).Image;
                sheet.InsertRangeImage(image, new Size(1_255, 993), "A4");
            }
            catch (Exception ex)
            {
                // A failed image copy writes a message where the picture would start, and the rest
                // of the sheet is still filled.
                sheet[4, 1] = "그림 저장에 실패 했습니다.";
            }

            River river = view.River;
            sheet[2, 5] = chartTitle;
            // The date text has '-' replaced by '/' for the report.
            sheet[38, 2] = river.StartTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[39, 2] = river.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[40, 2] = river.EndTime.Date.ToString(DateFormat).Replace('-', '/');

            String plt = $@"C:\COSFIM\WRKSPACE\{river.HData.FileCode}MF.PLT";

            if (!File.Exists(plt))
            {
                InfoMessage($"{chartTitle.IndexOf(' ')}PLT 파일이 존재하지 않습니다.");
                return;
            }

            PltReader pltReader = new PltReader(plt, river.HData.CurrentTime.Year);
            // The number after the first space in the view text picks a 1-based entry of PLT
            // section 1, so "Name 3" reads entry 2; any further text after the number makes
            // int.Parse throw.
            PltData data = pltReader[1][int.Parse(view.Text.Substring(view.Text.IndexOf(' '))) - 1];

            sheet[38, 5] = data.RainFall.Obs.ToString();
            // The cell holds the forecast and, on a second line, the total; obs 10 and forecast 5
            // give "5\n15".
            sheet[39, 5] = $"{data.RainFall.Forecast}\n{data.RainFall.Obs + data.RainFall.Forecast}";
            sheet[40, 5] = ValidateDate(data.RainFall.StartTime);
            sheet[41, 5] = data.RainFall.ContinuanceTime.ToString();
            sheet[42, 5] = ((ForecastRainfallPattern)data.RainFall.Pattern).ToString();

            sheet[38, 7] = data.WaterLevel.Current.ToString();
            sheet[39, 7] = data.WaterLevel.Max.ToString("0.00");
            sheet[40, 7] = ValidateDate(data.WaterLevel.Generate);

            sheet[38, 9] = data.Inflow.Current.ToString("0.0");
            sheet[39, 9] = data.Inflow.Forecast.ToString("0.0");
            sheet[40, 9] = data.Inflow.Max.ToString("0.0");

            sheet[38, 11] = data.Inflow.Obs.ToString("0.0");
            sheet[39, 11] = ValidateDate(data.Inflow.Generate);

            sheet[38, 13] = data.Output.Max.ToString("0.0");
            sheet[39, 13] = data.Output.Real.ToString("0.0");
            sheet[40, 13] = data.Output.Rate.ToString("0.0");
        }
    }
}
