/*
 * Fills an Excel report sheet for one power dam shown in a GraphForm. It writes the chart image,
 * the run's time range, summary values from the workspace PLT file and a schedule table from the
 * dam's pattern. The sheet is named after the chart title with colons replaced, and that name is
 * later used to look up the dam's pattern. A missing PLT file shows a message and ends filling
 * before any result values are written.
 */
using System;

using System.IO;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Excel2003;
using DRARODOR.IO;
using DRARODOR.Data;

using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Model;
using Exception = System.Exception;

namespace COSFIM.Forms.Sub
{
    class PowerDamFiller : BaseExcelFiller
    {
        public override void Fill(ExcelSheet sheet, GraphForm view)
        {
            String chartTitle = view.ChartTitle;
            // Colons are replaced because Excel does not allow ':' in sheet names.
            sheet.Name = chartTitle.Replace(":", "-");
            
            System.Drawing.Image chartImage;
            // If capturing or inserting the image fails, a note is written in the cell instead,
            // and the rest of the sheet is still filled.
            try
            {
                chartImage = ((DRARODOR.Component.Chart)view.Chart).Image;
                sheet.InsertRangeImage(chartImage, new System.Drawing.Size(1255, 993), "A4");
            }
            catch (Exception)
            {
                sheet[4, 1] = "그림 저장에 실패 했습니다.";
            }

            River river = view.River;
            sheet[2, 5] = chartTitle;

            #region Basic data
            //Basic Time.
            sheet[26, 2] = river.StartTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[27, 2] = river.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');
            sheet[28, 2] = river.EndTime.Date.ToString(DateFormat).Replace('-', '/');
            #endregion

            // Always reads the scenario without a suffix (MF.PLT), whatever scenario the view
            // shows.
            String pltFileName = String.Format(
                @"{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", river.HData.FileCode);
            if (!File.Exists(pltFileName))
            {
                Util.InfoMessage(river.HData.Name + " PLT 파일이 존재하지 않습니다.");
                return;
            }
            PltReader reader = new PltReader(pltFileName, river.HData.CurrentTime.Year);

            RORDamSPECReader specReader = new RORDamSPECReader(@"C:\COSFIM\GUI\RORDAM.SPEC");
            // damIndex becomes the 1-based position of this dam among the spec entries of the same
            // water system. For example, if it is the third entry in its system, it becomes 3. If
            // no name matches, it stays 1.
            int damIndex = 1;
            int count = 0;
            for (int i = 0; i < specReader.Count; i++)
            {
                if (specReader[i].WaterSystem != river.Code) continue;

                if (specReader[i].Name == chartTitle)
                {
                    damIndex = count + 1;
                    break;
                }
                count++;
            }

            PltData wl = reader[1].GetPowDam(damIndex);
            //Rainfall.
            sheet[26, 5] = wl.RainFall.Obs.ToString();
            // The cell holds the forecast and the total on two lines. For example, observed 10 and
            // forecast 5 give "5\n15".
            sheet[27, 5] = String.Format("{0}\n{1}", wl.RainFall.Forecast, (wl.RainFall.Obs + wl.RainFall.Forecast));
            sheet[28, 5] = ValidateDate(wl.RainFall.StartTime);
            sheet[29, 5] = wl.RainFall.ContinuanceTime.ToString();
            sheet[30, 5] = ((ForecastRainfallPattern)wl.RainFall.Pattern).ToString();
            //Water Level.
            sheet[26, 7] = wl.WaterLevel.Current.ToString();
            sheet[27, 7] = wl.WaterLevel.Max.ToString("0.00");
            sheet[28, 7] = ValidateDate(wl.WaterLevel.Generate);
            //Flux.
            sheet[32, 2] = wl.Inflow.Current.ToString("0.0");
            sheet[32, 5] = wl.Inflow.Forecast.ToString("0.0");
            sheet[33, 2] = wl.Inflow.Max.ToString("0.0");
            sheet[33, 5] = wl.Inflow.Obs.ToString("0.0");
            sheet[34, 2] = ValidateDate(wl.Inflow.Generate);
            sheet[32, 7] = wl.Output.Max.ToString("0.0");
            sheet[33, 7] = wl.Output.Real.ToString("0.0");
            sheet[34, 7] = wl.Output.Rate.ToString("0.0");

            //--DMSP--//
            sheet[26, 9] = "Schedu.ROM";
            // Looked up by the sheet name, meaning the chart title with ':' turned into '-', not
            // by the raw title.
            DamPattern dp = river.HData.PowerDam[sheet.Name].DamPattern;
            DateTime tempDateTime = river.StartTime.Date;
            sheet[28, 8] = tempDateTime.ToString(DateFormat).Replace('-', '/');
            // Fills at most 7 schedule rows, sheet rows 29 to 35. The method returns as soon as
            // GenerationQ has no entry for i. SpillQ1 is read with the same i, so it needs at
            // least as many entries.
            for (int i = 0; i <= 6; i++)
            {
                if (dp.GenerationQ.Count - 1 < i)
                    return;

                // Times accumulate from the start date. For example, continuance times of 3 and
                // then 4 hours give start+3h in the first row and start+7h in the second.
                tempDateTime = tempDateTime.AddHours(dp.GenerationQ[i].ContinuanceTime);
                //--하류측 적용시간--//
                sheet[29 + i, 8] = tempDateTime.ToString(DateFormat).Replace('-', '/');
                //--발전량--//
                sheet[29 + i, 9] = dp.GenerationQ[i].ContinuanceTime;
                //--방류량--//
                sheet[29 + i, 10] = dp.GenerationQ[i].UseWaterValume;
                //--하류측 적용시간--//
                sheet[29 + i, 11] = tempDateTime.ToString(DateFormat).Replace('-', '/');
                //--발전량--//
                sheet[29 + i, 12] = dp.SpillQ1[i].ContinuanceTime;
                //--방류량--//
                sheet[29 + i, 13] = dp.SpillQ1[i].UseWaterValume;
            }
        }
    }
}
