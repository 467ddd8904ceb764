using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

using DRARODOR.Drawing;

namespace DRARODOR.Excel2003
{
	using Exception = System.Exception;

	/// <summary>
	/// 對 Excel singal sheet 操作的類。
	/// </summary>
	public class ExcelSheet : IDisposable
	{
		private Excel.Worksheet sheet = null;

		/// <summary>
		/// 內部構造函數。
		/// </summary>
		/// <param name="sheet">傳入 Excel.WorkSheet 的文件引用。</param>
		internal ExcelSheet(Excel.Worksheet sheet)
		{
			this.sheet = sheet;
		}

		#region General method summary

		/// <summary>
		/// 方法：把圖像載入工作表的指定範圍。
		/// </summary>
		/// <param name="img">圖像對象。</param>
		/// <param name="range">範圍字符串。</param>
		/// <returns>true 成功，false 失敗。</returns>
		public bool InsertRangeImage(Image img, string range)
		{
			// range0 is released in the try and again in finally on success, so the success path
			// calls ReleaseComObject twice.
			Excel.Range range0 = null;

			try
			{
				// 獲取要載入的範圍。
				range0 = this.sheet.get_Range(range, Missing.Value);
				// Mono's clipboard cannot carry images, so the image goes through a temporary PNG file,
				// placed at the range's top-left at its 96 DPI size (1 pixel = 0.75 point).
				string file = System.IO.Path.GetTempFileName();
				img.Save(file, System.Drawing.Imaging.ImageFormat.Png);
				try
				{
					this.sheet.Shapes.AddPicture(file, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue,
						Convert.ToSingle(range0.Left), Convert.ToSingle(range0.Top), img.Width * 0.75f, img.Height * 0.75f);
				}
				finally
				{
					System.IO.File.Delete(file);
				}
				if (Marshal.IsComObject(range0)) Marshal.ReleaseComObject(range0);
				return true;
			}
			catch (Exception ex)
			{
				// 方法+類全名。
				Trace.WriteLine(ex.Message, "ExcelSheet - InsertRangeImage");
				return false;
			}
			finally
			{
				if (range0 != null && Marshal.IsComObject(range0)) Marshal.ReleaseComObject(range0);
			}
		}

		/// <summary>
		/// 方法：重新定義圖像大小，然後把它放入工作表的指定範圍。
		/// </summary>
		/// <param name="img">圖像對象。</param>
		/// <param name="reSize">重新定義大小。</param>
		/// <param name="range">範圍字符串。</param>
		/// <returns>true 成功，false 失敗。</returns>
		public bool InsertRangeImage(Image img, Size reSize, string range)
		{
			try
			{
				// 建立一個可分割的圖片。
				DrawableImage img0 = new DrawableImage(img);
				// 重新定義大小。
				if (!this.InsertRangeImage(img0.Resize(reSize), range)) return false;
				
				return true;
			}
			catch (Exception ex)
			{
				// 方法+類全名。
				Trace.WriteLine(ex.Message, "ExcelSheet - InsertRangeImage");
				return false;
			}
		}

		/// <summary>
		/// 方法：把一個數組插入到工作表指定的座標位置。
		/// </summary>
		/// <param name="cell1">範圍開始的座標。</param>
		/// <param name="cell2">範圍結束的座標。</param>
		/// <param name="array">要插入的數組。</param>
		/// <returns>true 成功，false 失敗。</returns>
		public bool InsertRange(string cell1, string cell2, Array array)
		{
			Excel.Range range0 = null;

			try
			{
				// cell1 and cell2 are the corner cells, for example "A1" and "C2" for a 2 x 3
				// block.
				range0 = this.sheet.get_Range(cell1, cell2);
				// The array's shape should match the range; a 2 x 3 array fills A1:C2.
				range0.Value2 = array;

				return true;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message, "ExcelSheet - InsertRange");
				return false;
			}
			finally
			{
				if (range0 != null && Marshal.IsComObject(range0)) Marshal.ReleaseComObject(range0);
			}
		}

		/// <summary>
		/// 方法：把當前指定的工作頁變成活動工作表。
		/// </summary>
		public void Activate()
		{
			this.sheet.Activate();
		}

		/// <summary>
		/// 方法：把當前指定的工作頁面複製到一個指定的工作頁之前。
		/// </summary>
		/// <param name="before">複製的目標位置。</param>
		public void Copy(ExcelSheet before)
		{
			// Copies before the given sheet; the copy then takes that sheet's position, which
			// CopySheet relies on.
			this.sheet.Copy(before.sheet, Missing.Value);
		}

		/// <summary>
		/// 方法：把當前指定的工作頁面複製到一個指定的工作頁之前或之后。
		/// </summary>
		/// <param name="before">複製的目標位置（之前）。</param>
		/// <param name="after">複製的目標位置（之后）。</param>
		public void Copy(ExcelSheet before, ExcelSheet after)
		{
			// 如果雙工作表給予，則從前工作表。
			this.sheet.Copy(before.sheet, Missing.Value);
		}

		/// <summary>
		/// 方法：刪除指定的工作表。
		/// </summary>
		public void Delete()
		{
			// 刪除指定的工作表。該方法需要先關閉警告提示 ——《Excel Application.DisplayAlerts = false》。
			this.sheet.Delete();
		}

		#endregion

		#region General Proprity summary

		/// <summary>
		/// 屬性：獲取或設置一個工作表的名稱。
		/// </summary>
		public string Name
		{
			get { return this.sheet.Name; }
			set { this.sheet.Name = value; }
		}

		/// <summary>
		/// 索引器：他能讀取和指定一個 excel 表的單元格資料。
		/// </summary>
		public object this[int row, int column]
		{
			get
			{
				// 這裡的 Excel.Range 是 this.sheet 的一個引用。
				Excel.Range range0 = null;			// 操作指定的範圍。
				object obj0 = null;					// 獲取的值。

				try
				{
					// Row and column start at 1, so [1, 1] is cell A1.
					range0 = this.sheet.Cells[row, column] as Excel.Range;
					obj0 = range0.Value2;

					return obj0;
				}
				finally
				{
					if (range0 != null && Marshal.IsComObject(range0)) Marshal.ReleaseComObject(range0);
				}
			}
			set
			{
				// Assigns through Cells without keeping the range, so no Range reference is
				// released here.
				this.sheet.Cells[row, column] = value;
			}
		}
		#endregion

		#region IDisposable 成員

		/// <summary>
		/// 對工作表進行資源的釋放。
		/// </summary>
		public void Dispose()
		{
			// 這裡的 COM 釋放至關重要。如果不釋放，則會出現數據的重疊。—— 200412/12。
			if (this.sheet != null && Marshal.IsComObject(this.sheet))
				System.Runtime.InteropServices.Marshal.ReleaseComObject(this.sheet);

			// 不再需要終結。
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
