/*
 * Fills one Excel report sheet from a graph form. The chart image and the river's start, current
 * and end dates go in first. Figures read from the river's PLT file follow, and for a case-studied
 * discharge pattern, up to seven release steps come last. The sheet name is set to the chart title
 * and then reused as the key for GetFileCode and GetData, so the title must match what the river
 * knows. If the PLT file is missing, the method stops after the header part and only shows a
 * message.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;

using DRARODOR;
using DRARODOR.Controls;
using DRARODOR.Component;
using DRARODOR.Forms;
using DRARODOR.Process;
using DRARODOR.Excel2003;

using COSFIM.Data;
using COSFIM.IO;

using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 대청댐 자동 입력 양식을 관리합니다.
    /// 데이터 대입을 하는 클래스입니다.
    /// </summary>
    internal class DamFiller : BaseExcelFiller
    {
        /// <summary>
        /// 엑셀 파일에 데이터를 채워 넣습니다.
        /// </summary>
        /// <param name="view">그래프 폼</param>
        public override void Fill(ExcelSheet sheet, GraphForm view)
        {
            string name = view.ChartTitle;

            sheet.Name = name;
            Image image;

            // A failed image capture or insert does not stop the fill; the sheet gets a note in
            // place of the picture and the text fields are still written.
            try
            {
                image = view.Chart.Image;

                sheet.InsertRangeImage(image, new Size(1255, 993), "A4");
            }
            catch (Exception)
            {
                sheet[4, 1] = @"그림 저장에 실패 했습니다.";
            }
            
            River river = view.River;

            sheet[2, 5] = name;
            sheet[29, 2] = river.StartTime.Date.ToString(BaseExcelFiller.DateFormat).Replace('-', '/');
            sheet[30, 2] = river.CurrentTime.Date.ToString(BaseExcelFiller.DateFormat).Replace('-', '/');
            sheet[31, 2] = river.EndTime.Date.ToString(BaseExcelFiller.DateFormat).Replace('-', '/');

            string filename = string.Format(@"{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", river.GetFileCode(sheet.Name));

            if (!File.Exists(filename))
            {
                DRARODOR.Util.InfoMessage(sheet.Name + @"PLT 파일이 존재하지 않습니다.");
                return;
            }

            PltReader reader = new PltReader(filename, river.CurrentTime.Year);

            PltData data = reader[2][0];

            sheet[29, 5] = data.RainFall.Obs.ToString();
            // Row 30 holds the forecast and, on a second line, the total of observed and forecast
            // rain; for Obs 12.5 and Forecast 30 the cell reads 30, a line break, then 42.5.
            sheet[30, 5] = string.Format("{0}\n{1}", data.RainFall.Forecast, data.RainFall.Obs + data.RainFall.Forecast);
            sheet[31, 5] = ValidateDate(data.RainFall.StartTime);
            sheet[32, 5] = data.RainFall.ContinuanceTime.ToString();
            sheet[33, 5] = ((ForecastRainfallPattern)data.RainFall.Pattern).ToString();

            sheet[29, 7] = data.WaterLevel.Current.ToString();
            sheet[30, 7] = data.WaterLevel.Max.ToString(@"0.00");
            sheet[31, 7] = ValidateDate(data.WaterLevel.Generate);

            sheet[35, 2] = data.Inflow.Current.ToString("0.0");
            sheet[35, 5] = data.Inflow.Forecast.ToString("0.0");
            sheet[36, 2] = data.Inflow.Max.ToString("0.0");
            sheet[36, 5] = data.Inflow.Obs.ToString("0.0");
            sheet[37, 2] = ValidateDate(data.Inflow.Generate);

            sheet[35, 7] = data.Output.Max.ToString(@"0.0");
            sheet[36, 7] = data.Output.Real.ToString(@"0.0");
            sheet[37, 7] = data.Output.Rate.ToString(@"0.0");

            sheet[29, 9] = @"Schedu.ROM";

            DischargePatternData raw = (river.GetData(sheet.Name) as OptionData).DischargePatternObj;

            // Release steps are written only for the case-studied pattern; any other pattern ends
            // the fill after the fixed fields.
            if (raw.DischargePattern == DischargePattern.CaseStudied)
            {
                CaseStudy pattern = raw[(int)COSFIM.Data.DischargePattern.CaseStudied] as CaseStudy;

                DataTable temp = pattern.CreateDataTable(river.GetData(sheet.Name).CurrentTime.Date);

                sheet[31, 8] = ((DateTime)temp.Rows[0][0]).ToString(BaseExcelFiller.DateFormat).Replace('-', '/');

                // Row 0 of the table fills cell (31, 8) and table rows 1 to 7 follow it, one per
                // step. The loop stops at the end of GenerationQ, so with three entries only sheet
                // rows 32 to 34 are written. SpillQ1 is read at the same index, so it needs at
                // least as many entries.
                for (int i = 0; i <= 6; i++)
                {
                    if (pattern.GenerationQ.Count - 1 < i)
                        return;

                    sheet[32 + i, 8] = ((DateTime)temp.Rows[i + 1][0]).ToString(BaseExcelFiller.DateFormat).Replace('-', '/');
                    sheet[32 + i, 9] = pattern.GenerationQ[i].ContinuanceTime;
                    sheet[32 + i, 10] = pattern.GenerationQ[i].UseWaterValume;

                    sheet[32 + i, 11] = ((DateTime)temp.Rows[i + 1][0]).ToString(BaseExcelFiller.DateFormat).Replace('-', '/');
                    sheet[32 + i, 12] = pattern.SpillQ1[i].ContinuanceTime;
                    sheet[32 + i, 13] = pattern.SpillQ1[i].UseWaterValume;
                }
            }
        }
    }
}
