/*
 * Builds one worksheet of a small-basin report from a graph window: the sheet is named after the
 * chart title, the chart image goes in at A4, and the river's start, current and end dates go into
 * fixed cells. Next it reads a PLT file chosen by the river's file code. It picks the row whose
 * number follows the first space of the window text and writes rainfall, water level, inflow and
 * outflow figures into fixed cells. If the PLT file is missing, only the title, image and dates
 * are filled.
 */
using System;
using System.Drawing;
using System.IO;
using COSFIM.IO;
using DRARODOR.Excel2003;

namespace COSFIM.Forms.Sub
{
    class HnSmallBasinFiller : BaseExcelFiller
    {
        #region [ Methods ]

        public override void Fill(ExcelSheet sheet, GraphForm view)
        {
            string title = view.ChartTitle;
            // Colons are replaced because Excel sheet names may not contain ':'.
            sheet.Name = title.Replace(":", "-");

            // 화면 캡쳐한 이미지를 삽입한다.
            Image chartImage;
            // If capturing or inserting the chart image throws, a failure message goes into row 4,
            // column 1, and the rest of the sheet is still filled.
            try
            {
                chartImage = (view.Chart).Image;
                sheet.InsertRangeImage(chartImage, new Size(1255, 993), "A4");
            }
            catch (Exception)
            {
                sheet[4, 1] = "그림 저장에 실패 했습니다.";
            }

            // 기본정보 입력
            Data.River river = view.River;
            sheet[2, 5] = title;
            // Each date is formatted with the inherited DateFormat, and any '-' separators are
            // turned into '/'.
            sheet[38, 2] = river.StartTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[39, 2] = river.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[40, 2] = river.EndTime.Date.ToString(DateFormat).Replace('-', '/');
            // The path is a fixed workspace folder plus the river's file code plus "MF.PLT".
            string pltPath = string.Format("{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", river.HData.FileCode);
            if (!File.Exists(pltPath))
            {
                DRARODOR.Util.InfoMessage(title.IndexOf(' ') + "PLT 파일이 존재하지 않습니다.");
                return;
            }

            // The reader is given the year of HData.CurrentTime.
            PltReader pltReader = new PltReader(pltPath, river.HData.CurrentTime.Year);

            // The text after the first space of the window text is parsed as a 1-based number, and
            // one is subtracted to index the first block. For example, "Basin 3" gives " 3", which
            // parses to 3 and selects index 2.
            PltData row = pltReader[0][int.Parse(view.Text.Substring(view.Text.IndexOf(' ')))-1];

            //요약 정보 입력
            sheet[38, 5] = row.RainFall.Obs.ToString();
            // Forecast rainfall and the observed-plus-forecast total share one cell on two lines.
            sheet[39, 5] = string.Format("{0}\n{1}"
                , row.RainFall.Forecast
                , row.RainFall.Obs + row.RainFall.Forecast);
            sheet[40, 5] = ValidateDate(row.RainFall.StartTime);
            sheet[41, 5] = row.RainFall.ContinuanceTime.ToString();
            sheet[42, 5] = ((Data.ForecastRainfallPattern)row.RainFall.Pattern).ToString();

            sheet[38, 7] = row.WaterLevel.Current.ToString();
            sheet[39, 7] = row.WaterLevel.Max.ToString("0.00");
            sheet[40, 7] = ValidateDate(row.WaterLevel.Generate);

            sheet[38, 9] = row.Inflow.Current.ToString("0.0");
            sheet[39, 9] = row.Inflow.Forecast.ToString("0.0");
            sheet[40, 9] = row.Inflow.Max.ToString("0.0");

            sheet[38, 11] = row.Inflow.Obs.ToString("0.0");
            sheet[39, 11] = ValidateDate(row.Inflow.Generate);

            sheet[38, 13] = row.Output.Max.ToString("0.0");
            sheet[39, 13] = row.Output.Real.ToString("0.0");
            sheet[40, 13] = row.Output.Rate.ToString("0.0");
        }

        #endregion
    }
}
