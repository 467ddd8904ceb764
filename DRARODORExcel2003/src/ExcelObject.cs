/*
 * Opens an Excel workbook through COM interop and keeps the application, the workbook and a sheet
 * collection as fields. It hands out ExcelSheet wrappers by index or by name. Each wrapper holds
 * its own COM reference, so the caller disposes it after use; CopySheet and RemoveSheet do this
 * themselves. Save, SaveAs and RemoveSheet report failure as false and write the message to Trace
 * instead of throwing. Dispose(true) closes the workbook without saving, quits Excel and releases
 * the COM references; it runs from IDisposable, from the finalizer and from a failed constructor.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DRARODOR.Excel2003
{
	using Exception = System.Exception;

	/// <summary>
	/// 此文件是讀取一個 Excel 文件的類。
	/// </summary>
	public partial class ExcelObject : IDisposable, IEnumerable
	{
		private Excel.Application app;
		private Excel.Workbook book;
		private Excel.Sheets sheets;
		private readonly object MissingValue;

		/// <summary>
		/// 此類的構造函數。
		/// </summary>
		/// <param name="filePath">這個由創建類自動傳入文件的絕對路徑。</param>
		public ExcelObject(string filePath) : this()
		{
			// Workbooks is held in a local so the finally block can release this intermediate COM
			// reference whether or not Open succeeds.
			Excel.Workbooks wbs = null;

			try
			{
				wbs   = this.app.Workbooks;
				// Every optional Open argument is passed as MissingValue so Excel applies its own
				// default for it.
				this.book   = wbs.Open(filePath, // 讀取的文件
					MissingValue, MissingValue, MissingValue, 
					MissingValue, MissingValue,	MissingValue, MissingValue, 
					MissingValue, MissingValue, MissingValue, 
					MissingValue, MissingValue, MissingValue, MissingValue);

				// The sheet collection is read from the application after the open, so it belongs
				// to the workbook Excel has just made active.
				this.sheets = app.Sheets;
			}
			catch(Exception ex)
			{
				// A failed open releases app and book and passes the error on to the caller.
				Trace.WriteLine(ex.Message, "ExcelObject - Constructor");

				// 銷毀資源。
				this.Dispose(true);
				throw;
			}
			finally
			{
				if (wbs != null && Marshal.IsComObject(wbs)) Marshal.ReleaseComObject(wbs);
			}
		}

		/// <summary>
		/// 終結器。
		/// </summary>
		~ExcelObject()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// 獲取一個工作表，以索引值。
		/// </summary>
		public ExcelSheet this[int index]
		{
			// The index goes straight to Excel's one-based Sheets collection; because of the "as"
			// cast, an item that is not a worksheet gives a wrapper around null.
			get { return new ExcelSheet(sheets[index] as Excel.Worksheet); }
		}

		/// <summary>
		/// 獲取一個工作表，以名稱。
		/// </summary>
		public ExcelSheet this[string key]
		{
			get { return new ExcelSheet(sheets[key] as Excel.Worksheet); }
		}

		/// <summary>
		/// 存檔。
		/// </summary>
		public bool Save()
		{
			try
			{
				// 存檔。
				this.book.Save();
				return true;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message, "ExcelObject - Save");
				return false;
			}
		}

		/// <summary>
		/// 另存為。
		/// </summary>
		public bool SaveAs(string filePath)
		{
			try
			{
				// 存檔。
				this.book.SaveAs(
					// 第一個參數是絕對文件名，如果當前目錄不是你要保存的目錄，請指定路徑。若不指定，當換不同的目錄調試程序時，文檔將被保存在新的目錄下。
					filePath, 
					MissingValue, MissingValue, MissingValue, MissingValue, 
					null,                           // 是否建立備份：預設。
					Excel.XlSaveAsAccessMode.xlNoChange,              // 存取模式：不變更。
					MissingValue, 
					MissingValue, MissingValue, MissingValue, MissingValue);
				return true;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message, "ExcelObject - SaveAs");
				return false;
			}
		}

		/// <summary>
		/// 複製工作表。
		/// </summary>
		public void CopySheet(string keyName, string sheetName)
		{
			ExcelSheet sheet0 = this[1];        // 第一個工作表。
			ExcelSheet targetSheet = this[keyName];         // 目標工作表。
			
			// The copy lands before the first sheet, so it becomes index 1 and shifts every other
			// sheet right by one.
			targetSheet.Copy(sheet0);                   // 複製到第一個之前。
			sheet0.Dispose();
			
			// The old wrapper still points at the former first sheet, so index 1 is fetched again
			// to reach the copy. Example: sheets [A, B] with CopySheet("B", "C") become [B copy,
			// A, B], and renaming gives [C, A, B].
			sheet0 = this[1];           // 更新。
			sheet0.Name = sheetName;
			sheet0.Dispose();
			
			targetSheet.Dispose();
		}

		/// <summary>
		/// Copies keyName before targetSheet, then sets the name on targetSheet; the caller keeps
		/// ownership of targetSheet and disposes it.
		/// </summary>
		private void CopySheet(string keyName, string sheetName, ExcelSheet targetSheet)
		{
			ExcelSheet sheet0 = this[keyName];
			sheet0.Copy(targetSheet);
			targetSheet.Name = sheetName;
			sheet0.Dispose();
		}

		/// <summary>
		/// 刪除一張表。
		/// </summary>
		public bool RemoveSheet(int index)
		{
			ExcelSheet sheet = null;

			try
			{
				// Alerts are switched off so Excel's delete confirmation does not stop the call.
				this.app.DisplayAlerts = false;
				sheet = this[index];
				sheet.Delete();
				this.app.DisplayAlerts = true;

				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message, "ExcelObject - RemoveSheet");
				return false;
			}
			finally
			{
				// The wrapper is released on both the success path and the failure path.
				if (sheet != null) sheet.Dispose();
			}
		}

		/// <summary>
		/// 刪除一張表。
		/// </summary>
		public bool RemoveSheet(string name)
		{
			ExcelSheet sheet = null;

			try
			{
				this.app.DisplayAlerts = false;
				sheet = this[name];
				sheet.Delete();
				this.app.DisplayAlerts = true;

				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message, "ExcelObject - RemoveSheet");
				return false;
			}
			finally
			{
				if (sheet != null) sheet.Dispose();
			}
		}

		/// <summary>
		/// 關閉一個文件前的事件。
		/// </summary>
		/// <param name="Wb">工作薄。</param>
		/// <param name="Cancel">取消關閉。</param>
		// entry WorkbookBeforeClose
		private void app_WorkbookBeforeClose(Excel.Workbook Wb, ref bool Cancel)
		{
			// Marking the workbook as saved makes Excel treat it as unchanged, so closing does not
			// prompt to save.
			Wb.Saved = true;

			if (Marshal.IsComObject(Wb)) Marshal.ReleaseComObject(Wb);
		}

		#region Method Summary
		/// <summary>
		/// 獲取工作薄工作表的數量。
		/// </summary>
		public int Count
		{
			get
			{
				// Debug.Assert is active only in debug builds; a release build goes straight to
				// the COM call.
				Debug.Assert(book != null);

				return this.sheets.Count;
			}
		}

		/// <summary>
		/// 獲取一個工作薄的絕對路徑，包括文件名。
		/// </summary>
		public string FullName
		{
			get
			{
				Debug.Assert(this.book != null);

				return this.book.FullName;
			}
		}

		/// <summary>
		/// 獲取一個工作薄的文件名。
		/// </summary>
		public string FileName
		{
			get
			{
				Debug.Assert(this.book != null);

				return this.book.Name;
			}
		}

		/// <summary>
		/// 獲取一個工作薄所在的路徑。
		/// </summary>
		public string FilePath
		{
			get
			{
				Debug.Assert(this.book != null);

				return this.book.Path;
			}
		}

		/// <summary>
		/// 向 Excel 表控制。顯示及隱藏。
		/// </summary>
		public bool Visible
		{
			get { return this.app.Visible; }
			set { this.app.Visible = value; }
		}

		/// <summary>
		/// 對資源進行釋放。
		/// </summary>
		public void Dispose(bool isManaged)
		{
			try
			{
				if (book != null)
				{
					// Passing false to Close discards unsaved changes instead of prompting.
					book.Close(false, Missing.Value, false);
				}

				if (app != null)
				{
					app.Quit();
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message, "ExcelObject - Dispose");
			}
			finally
			{
				if (book != null && Marshal.IsComObject(book))
				{
					Marshal.ReleaseComObject(book);
				}
				// Clearing book stops a later Dispose from closing or releasing the workbook a
				// second time.
				book   = null;

				if (app != null && Marshal.IsComObject(app))
				{
					Marshal.ReleaseComObject(app);  // 非常重要,否則 EXCEL 進程仍會有殘留。
				}

				if (sheets != null && Marshal.IsComObject(sheets))
				{
					Marshal.ReleaseComObject(sheets);   // 非常重要,否則 EXCEL 進程仍會有殘留。
				}

				// 不再需要終結。
				GC.SuppressFinalize(this);
			}
		}
		#endregion

		#region IDisposable 成員

		/// <summary>
		/// 釋放所有資源。
		/// </summary>
		void IDisposable.Dispose()
		{
			this.Dispose(true);
		}

		#endregion

		#region IEnumerable 成員


		/// <summary>
		/// 默認返回 sheets 的遍歷方法。
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			// The enumerator yields raw COM sheet objects, not ExcelSheet wrappers, so releasing
			// them is left to the caller.
			return this.sheets.GetEnumerator();
		}

		#endregion
	}
}
