using System;
using DRARODOR.Excel2003;
using COSFIM.Data;
using COSFIM.Forms;
using COSFIM.IO;

namespace COSFIM.Forms.Sub
{
	/// <summary>
	/// 채널 뷰폼에서 엑셀 데이터 작성하기에서 사용하는 필러 클래스
	/// </summary>
	internal class ChannelFiller:
		BaseExcelFiller
	{
		#region Public Method
		/// <summary>
		/// Excel 시트를 채운다
		/// </summary>
		/// <param name="sheet">채워질 엑셀 시트</param>
		/// <param name="view"></param>
		public override void Fill(ExcelSheet sheet, GraphForm view)
		{			
			string title = view.ChartTitle;
			// Excel forbids ':' in sheet names, so it is replaced with '-'.
			sheet.Name = title.Replace(":","-"); 	//GT020095:3 -> GT020095-3 			
			
			//////////////////////////////////////////////////////////////////////////
			//그림을 부착한다.
			//View의 그림을 가져온다.
			System.Drawing.Image img;
			try
			{
				img = view.Chart.Image;
				sheet.InsertRangeImage(img, 
					new System.Drawing.Size(1255, 993), "A4");
			}
			catch(Exception)
			{				
				// If the image fails, the failure text goes where the image would start. Row 4,
				// column 1 is A4.
				sheet[4, 1] = "그림 저장에 실패 했습니다.";				
			}

			//////////////////////////////////////////////////////////////////////////
			// 수계 개체를 가져온다.
			River river = view.River;

			// title 
			sheet[2, 5] = title;
			
			// 모의기간
			sheet[38, 2] = 
				river.StartTime.Date.ToString("MM/dd\r\nHH:mm").Replace('-', '/');
			sheet[39, 2] =
				river.CurrentTime.Date.ToString(DateFormat).Replace('-', '/');
			sheet[40, 2] = 
				river.EndTime.Date.ToString(DateFormat).Replace('-', '/');
			// The file code comes from the header text up to the first space of the title; a
			// title without a space uses the whole header text.
			int spaceIndex = title.IndexOf(' ');
			string path = string.Format(@"{0}{1}MF.PLT", 
				@"C:\COSFIM\WRKSPACE\",
				river.GetFileCode(spaceIndex < 0 ? view.Chart.Header.Text :
				view.Chart.Header.Text.Substring(0, spaceIndex)));

			if(!System.IO.File.Exists(path))
			{
			
				DRARODOR.Util.InfoMessage(title.IndexOf(' ') + "PLT 파일이 존재하지 않습니다.");
				return;
			}
			PltReader pl = new PltReader(path, river.CurrentTime.Year);
			
			// The number after the first space in the form text is used as a one-based index into
			// the PLT block 1 list.
			PltData pltData = pl[1][int.Parse(view.Text.Substring(view.Text.IndexOf(' '))) - 1];
			// 강우계산
			sheet[38, 5] = pltData.RainFall.Obs.ToString();
			// The second cell shows the forecast rainfall and then the total of observed and
			// forecast on a new line.
			sheet[39, 5] = string.Format("{0}\n{1}", pltData.RainFall.Forecast,
				pltData.RainFall.Obs + pltData.RainFall.Forecast);
			sheet[40, 5] = ValidateDate(pltData.RainFall.StartTime);
			sheet[41, 5] = pltData.RainFall.ContinuanceTime.ToString();
			sheet[42, 5] = 
				((ForecastRainfallPattern)pltData.RainFall.Pattern).ToString();
			// 분석계산
			sheet[38, 7] = pltData.WaterLevel.Current.ToString();
			sheet[39, 7] = pltData.WaterLevel.Max.ToString("0.00");
			sheet[40, 7] = ValidateDate(pltData.WaterLevel.Generate);
			sheet[38, 9] = pltData.Inflow.Current.ToString("0.0");
			sheet[39, 9] = pltData.Inflow.Forecast.ToString("0.0");
			sheet[40, 9] = pltData.Inflow.Max.ToString("0.0");
			sheet[38, 11] = pltData.Inflow.Obs.ToString("0.0");
			sheet[39, 11] = ValidateDate(pltData.Inflow.Generate);
			sheet[38, 13] = pltData.Output.Max.ToString("0.0");
			sheet[39, 13] = pltData.Output.Real.ToString("0.0");
			sheet[40, 13] = pltData.Output.Rate.ToString("0.0");
		}
		#endregion
	}
}
