/*
 * Writes one chart's image and its PLT forecast results into an Excel sheet. The sheet name is the
 * chart title with ':' replaced by '-', since Excel does not allow ':' in sheet names. The image
 * goes at A4, and rows 38 to 42 hold dates and results. If the matching PLT file in the workspace
 * folder is missing, an info message is shown and only the image, title and dates are written.
 */
namespace COSFIM.Forms.Sub
{
    using System;
    using System.Drawing;
    using System.IO;
    using COSFIM.Data;
    using COSFIM.IO;
    using DRARODOR.Component;
    using DRARODOR.Excel2003;

    internal class SmallBasinFiller :  BaseExcelFiller
    {
        /// <summary>
        /// 초기 설정된 Sheet 에 소유역 결과 정보를 기록합니다.
        /// </summary>
        /// <param name="sheet">대상 Sheet</param>
        /// <param name="view">활성화 된 가운데 Chart Form</param>
        public override void Fill(ExcelSheet sheet, GraphForm view)
        {
            string imageHeaderText = view.ChartTitle;

            sheet.Name = imageHeaderText.Replace(':', '-');

            Image image;
            try
            {
                image = view.Chart.Image;
                // If capturing or inserting the image fails, a message goes into cell [4, 1] and
                // filling continues.
                sheet.InsertRangeImage(image, new Size(1255, 993), "A4");
            }
            catch (Exception)
            {
                sheet[4, 1] = "그림 저장에 실패 했습니다.";
            }

            River data = view.River;

            sheet[2, 5] = imageHeaderText;

            sheet[38, 2] = data.StartTime.Date.ToString(DateFormat).Replace('-', '/');

            string currentDate = data.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');

            sheet[39, 2] = currentDate;

            sheet[40, 2] = data.EndTime.Date.ToString(DateFormat).Replace('-', '/');

            // The file code comes from the start of the chart header text, cut to the length of
            // the title's text before its first space.
            string pltfilename = string.Format(@"{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", data.GetFileCode(view.Chart.Header.Text.Substring(0, imageHeaderText.IndexOf(' '))));

            if (!File.Exists(pltfilename))
            {
                DRARODOR.Util.InfoMessage(imageHeaderText.IndexOf(' ') + "PLT 파일이 존재하지 않습니다.");

                return;
            }

            //PLT
            PltReader pltReader = new PltReader(pltfilename, data.CurrentTime.Year);

            //PLT Model
            PltData data2 = pltReader[0][int.Parse(view.Text.Substring(view.Text.IndexOf(' '))) - 1];

            //강우강도
            sheet[38, 5] = data2.RainFall.Obs.ToString();
            // The two values go on separate lines of one cell; for example, an observed value of
            // 10 and a forecast of 5 give "5\n15".
            sheet[39, 5] = string.Format("{0}\n{1}", data2.RainFall.Forecast, data2.RainFall.Obs + data2.RainFall.Forecast);
            sheet[40, 5] = ValidateDate(data2.RainFall.StartTime);
            sheet[41, 5] = data2.RainFall.ContinuanceTime.ToString();
            sheet[42, 5] = ((ForecastRainfallPattern)data2.RainFall.Pattern).ToString();

            //수위
            sheet[38, 7] = data2.WaterLevel.Current.ToString();
            sheet[39, 7] = data2.WaterLevel.Max.ToString("0.00");
            sheet[40, 7] = ValidateDate(data2.WaterLevel.Generate);

            //유입
            sheet[38, 9] = data2.Inflow.Current.ToString("0.0");
            sheet[39, 9] = data2.Inflow.Forecast.ToString("0.0");
            sheet[40, 9] = data2.Inflow.Max.ToString("0.0");

            sheet[38, 11] = data2.Inflow.Obs.ToString("0.0");
            sheet[39, 11] = ValidateDate(data2.Inflow.Generate);

            //방류
            sheet[38, 13] = data2.Output.Max.ToString("0.0");
            sheet[39, 13] = data2.Output.Real.ToString("0.0");
            sheet[40, 13] = data2.Output.Rate.ToString("0.0");
        }
    }
}
