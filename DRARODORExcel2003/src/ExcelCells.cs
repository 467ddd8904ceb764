using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRARODOR.Excel2003
{
	/// <summary>
	/// 對 Excel 單元格操作的類。
	/// </summary>
	public class ExcelCells : IDisposable
	{
		/// <summary>
		/// Holds a single COM Range; Dispose releases it, so the wrapper must not be used after
		/// Dispose.
		/// </summary>
		private Excel.Range range = null;

		/// <summary>
		/// 內部構造函數。
		/// </summary>
		/// <param name="range">Excel.Range 類型的變量。</param>
		internal ExcelCells(Excel.Range range)
		{
			this.range = range;
		}

		/// <summary>
		/// Range 對象的一個方法。主要是對合併單元格的操作。把選定的單元格合併至一個單元格中。
		/// </summary>
		/// <param name="across">為一個 bool 值或者 null。指定是否跨列單元格。</param>
		public void Merge(object across)
		{
			this.range.Merge(across);
		}

		/// <summary>
		/// Range 對象的一個方法。主要是對單元格邊框的操作。指圍繞著選定單元格的範圍顯示邊框。
		/// </summary>
		/// <param name="value">為包含胡 XlLineStyle 值。做為邊框</param>
		public void BorderAround(int value)
		{
			// The weight is always hairline and the color always automatic; only the line style
			// comes from the caller.
			this.range.BorderAround(value, Excel.XlBorderWeight.xlHairline, Excel.XlColorIndex.xlColorIndexAutomatic, Missing.Value);
		}

		/// <summary>
		/// Cell | Range 對象的一個屬性。主要是對單元格值的設置。
		/// </summary>
		public object Value
		{
			// Writes Value2, which carries no currency or date conversion, so dates arrive as
			// serial numbers.
			set { this.range.Value2 = value; }
		}

		/// <summary>
		/// Cell | Range 對象的一個屬性。主要是對單元格顏色的操作。
		/// </summary>
		public int ColorIndex 
		{
			set { this.range.Interior.ColorIndex = value; }
		}


		/// <summary>
		/// 對 range 對象的釋放。
		/// </summary>
		public void Dispose()
		{
			// Releasing twice would throw, since the field is never cleared after release.
			if (this.range != null && Marshal.IsComObject(this.range))
				Marshal.ReleaseComObject(this.range);

			// 不再需要終結。
			GC.SuppressFinalize(this);
		}
	}
}
