/*
 * Fills an Excel sheet for a result view. The sheet takes the chart title as its name and the
 * chart image at B4, with a note in its place if that fails. Each entry that PltResultReader reads
 * from the workspace PLT file is then written as one row.
 */
using System;
using DRARODOR.Excel2003;
using DRARODOR.IO;
using COSFIM.IO;
using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
	/// <summary>
	///		ResultFiller에 대한 요약 설명입니다.
	/// </summary>
	internal class ResultFiller : BaseExcelFiller
	{
		public override void Fill(ExcelSheet sheet,GraphForm view)
		{
			string viewCode	= view.ChartTitle;

			sheet.Name		= viewCode;
			System.Drawing.Image img;
			try
			{
				img			= ((DRARODOR.Component.Chart)view.Chart).Image;
				sheet.InsertRangeImage(img, new System.Drawing.Size(1121, 903), "B4");
			}
			catch(Exception)
			{
				sheet[4, 2] = "그림 저장에 실패 했습니다.";
			}

			River		river		= view.River;		
			sheet[ 2, 5] = viewCode;

			// The file code is looked up by sheet name first, and by the view's current data name
			// when that returns null.
			string		fp			= string.Format(@"{0}{1}MF.PLT", @"C:\COSFIM\WRKSPACE\", river.GetFileCode(sheet.Name) ?? river.GetFileCode(view.CurrentDataName));
			PltResultReader reader	= new PltResultReader(fp);

			// Rows start at 29, so three entries fill rows 29 to 31; an empty list writes nothing.
			for(int i=0; i < reader.ValueList.Count; i++)
			{
				sheet[29 + i, 1] = reader.ValueList[i].Name;
				sheet[29 + i, 4] = reader.ValueList[i].Percent;
				sheet[29 + i, 5] = reader.ValueList[i].Value;
				sheet[29 + i, 6] = reader.ValueList[i].Description;
			}
		}
	}
}
