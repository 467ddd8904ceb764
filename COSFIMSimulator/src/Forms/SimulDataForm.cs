/*
 * Shows the first river's hydrological data read-only in the spread sheet, with its rows cut off
 * at the river's current time. OnSearch loads the DataSet through a file provider when the river's
 * Period holds none and stores it there so later searches reuse it. It then binds that DataSet and
 * sets each sheet's row count.
 */
using DRARODOR;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using COSFIM;
using COSFIM.Data;
using COSFIM.Provider;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace COSFIMSimulator.Forms
{
	internal class SimulDataForm : DataForm
	{
		private System.ComponentModel.IContainer components = null;

		public SimulDataForm()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception e)
			{
				TraceWriter(e);
			}
		}

		/// <summary>
		/// Period에서 DataSet을 클래스 필드에 저장해두고 사용하므로 최초 생성시 자료를 읽어다 놓음
		/// </summary>
		protected override void OnSearch()
		{
			ProgressForm.Text = "수문자료를 조회하고 있습니다.";
			ProgressForm.ShowDialog();
			Application.DoEvents();			
			this.QueryStart(this, EventArgs.Empty);
			River tempRiver = (this[0] as River);
			// Files are read only when no DataSet is held yet; once one is stored on Period, later
			// searches use it without rereading.
			if (tempRiver.CurrentData.Period.DataSet == null)
			{
				FileProviderWrapper fileProvider = new FileProviderWrapper(Define.ApplicationData + "\\", tempRiver.StartTime, tempRiver.EndTime,
					tempRiver.TimeUnit, COSFIM.Data.PeriodCalc.ReadDBCode(tempRiver.CurrentData));
				tempRiver.CurrentData.Period.DataSet = fileProvider.DataSet;
			}
			this.DataSet = (this[0] as River).CurrentData.Period.DataSet;

			sheet.SuspendLayout();
			this.DataBinding();

			// Hour difference between the Date values of current and start time, plus one, so the
			// current hour's row stays visible; e.g. 5 hours apart gives 6 rows.
			int index = (int)((this[0] as River).CurrentData.CurrentTime.Date - (this[0] as River).CurrentData.StartTime.Date).TotalHours + 1;
			foreach (SheetView view in sheet.Sheets)
			{
				view.RowCount = index;
				view.OperationMode = OperationMode.ReadOnly; // 읽기전용
			}
			
			sheet.ResumeLayout();
			this.QueryEnd(this, EventArgs.Empty);
		}
		//
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
				// Every assignment hides the apply button again, so setting a data object cannot
				// bring it back.
				this.button_Apply.Visible = false;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Apply
			// 
			this.button_Apply.Visible = false;
			// 
			// button_LoadExcel
			// 
			this.button_LoadExcel.Visible = false;
			// 
			// sheet
			// 
			
			this.sheet.ActiveSheetIndex = -1;

			// 
			// SimulDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.ClientSize = new System.Drawing.Size(720, 606);
			this.Name = "SimulDataForm";
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


	}
}
