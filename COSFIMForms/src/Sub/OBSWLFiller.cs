/*
 * Fills an Excel sheet for a graph view. It names the sheet after the chart title, inserts the
 * chart image at A4, and writes the title and three river dates. It then opens a PLT file in the
 * workspace, chosen by a file code, and copies one record's rainfall, water level, inflow and
 * outflow figures into fixed cells. If the image step fails, a text note takes its place and
 * filling continues. If the PLT file is missing, an info message is shown and the method returns,
 * leaving the figure cells empty.
 */
using System;

using DRARODOR.Excel2003;

using COSFIM.IO;
using COSFIM.Data;

using T = Steema.TeeChart.Drawing.TextShape;

namespace COSFIM.Forms.Sub
{
	/// <summary>
	///		OBSWLFiller에 대한 요약 설명입니다.
	/// </summary>
	internal class OBSWLFiller : BaseExcelFiller
	{
		public override void Fill(ExcelSheet sheet,GraphForm view)
		{
			string viewCode	= view.ChartTitle;

			// Excel does not accept ':' in sheet names, so each colon becomes a dash.
			sheet.Name		= viewCode.Replace(":", "-");
			System.Drawing.Image img;
			try
			{
				img			= ((DRARODOR.Component.Chart)view.Chart).Image;
				sheet.InsertRangeImage(img, new System.Drawing.Size(1255, 993), "A4");
			}
			catch(Exception)
			{
				sheet[4, 1] = "그림 저장에 실패 했습니다.";
			}

			River		river		= view.River;		
			sheet[ 2, 5] = viewCode;
			// Each date is formatted with DateFormat, and any '-' in the result becomes '/'.
			sheet[38, 2] = river.StartTime.Date.ToString(DateFormat).Replace('-', '/');
			sheet[39, 2] = river.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');
			sheet[40, 2] = river.EndTime.Date.ToString(DateFormat).Replace('-', '/');

			// The file code comes from the chart header text cut at the first space of the title;
			// a title without a space uses the whole header text.
			string headerText = ((T)((DRARODOR.Component.Chart)view.Chart).Header).Text;
			int spaceIndex = viewCode.IndexOf(' ');
			string fp = string.Format(@"{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", river.GetFileCode(spaceIndex < 0 ? headerText : headerText.Substring(0,spaceIndex)));

			if(!System.IO.File.Exists(fp))
			{
				DRARODOR.Util.InfoMessage(viewCode.IndexOf(' ') + "PLT 파일이 존재하지 않습니다.");
				return;
			}
			// The BLC path uses the current data's file code, and the flag tells the reader
			// whether that data is HOptionData.
			PltReader	reader	= new PltReader(fp, river.CurrentTime.Year);
			BLCReader	blc		= new BLCReader(string.Format(@"{0}{1}MF.BLC", @"C:\COSFIM\blc\", 
				river.CurrentData.FileCode), river.CurrentData is HOptionData);
			// The BLC channel number for the view's window text is one-based, hence the minus one
			// when indexing the record list.
			PltData		data	= reader[1][blc.GetWLSTNChannelNumber(((System.Windows.Forms.Control)view).Text) - 1];

			sheet[38, 5] = data.RainFall.Obs.ToString();
			// Forecast goes on the first line and obs plus forecast on a second; obs 10 with
			// forecast 5 gives "5\n15".
			sheet[39, 5] = data.RainFall.Forecast + "\n" + (data.RainFall.Obs + data.RainFall.Forecast);
			sheet[40, 5] = ValidateDate(data.RainFall.StartTime);
			sheet[41, 5] = data.RainFall.ContinuanceTime.ToString();
			sheet[42, 5] = ((ForecastRainfallPattern)data.RainFall.Pattern).ToString();

			sheet[38,  7] = data.WaterLevel.Current.ToString();
			sheet[39,  7] = data.WaterLevel.Max.ToString("0.00");
			sheet[40,  7] = ValidateDate(data.WaterLevel.Generate);

			// "0.0" keeps one decimal place, so 12.345 is written as "12.3".
			sheet[38,  9] = data.Inflow.Current.ToString("0.0");
			sheet[39,  9] = data.Inflow.Forecast.ToString("0.0");
			sheet[40,  9] = data.Inflow.Max.ToString("0.0");

			sheet[38, 11] = data.Inflow.Obs.ToString("0.0");
			sheet[40, 11] = ValidateDate(data.Inflow.Generate);

			sheet[38, 13] = data.Output.Max.ToString("0.0");
			sheet[39, 13] = data.Output.Real.ToString("0.0");
			sheet[40, 13] = data.Output.Rate.ToString("0.0");
		}
	}
}
