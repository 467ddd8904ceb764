/*
 * Lists the file records stored on the server for a water system in Sheet_List, and lets the user
 * download, upload or delete them. A download writes the selected file under FLDWAV_OPTION_PATH,
 * loads it into RiverSet.CurrentRiver and raises DownLoadCompleted. An upload saves the current
 * river as FileCode + ".FWR", sends it through Connector and appends a grid row that holds the
 * returned code. The fields fileName and time carry state between the upload, CreateFileData and
 * the cell-click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Process;
using DRARODOR.Configuration;
using COSFIM.Data;
using COSFIM.Model;
using COSFIM.Provider;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace FLDWAV.Forms
{
	/// <summary>
	/// NCMFileForm에 대한 요약 설명입니다.
	/// </summary>
	internal class NCMFileForm : PrimitiveFileForm
	{
		/// <summary>
		/// The local folder that downloads are written to and uploads are saved in; CreateFileData
		/// also sends it as part of FilePath.
		/// </summary>
		public const string FLDWAV_OPTION_PATH = @"C:\COSFIM\GUI\수리모형\";

		public event EventHandler DownLoadCompleted;

		#region DB 필드

		/// <summary>
		/// Set by a cell click, a download or an upload; CreateFileData reads it.
		/// </summary>
		private string fileName = String.Empty;
		/// <summary>
		/// Set only by UpLoad, just before CreateFileData reads it for ApplyDate.
		/// </summary>
		private DateTime time;

		#endregion

		/// <summary>
		/// 디자이너 지원에 필요한 생성자입니다.
		/// </summary>
		public NCMFileForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// The file path controls stay disabled because uploads take their file from
			// RiverSet.CurrentRiver rather than from a user-chosen path.
			ComboBox_Type.Enabled = false;
			TextBox_FilePath.Enabled = false;
			Button_FileOpen.Enabled = false;
		}

		protected override void OnSearch()
		{
			lock(this)
			{
				// Pads the water-system code on the right to two characters with '0', so "3"
				// becomes "30". CreateFileData pads HYDCD the same way, so searches and uploads
				// use the same code.
				string ic1cd = ComboBox_WaterSystem.SelectedValue.ToString().PadRight(2, '0');
				string ic2cd = TextBox_ETC.Text.Trim();
				Sheet_List.ActiveSheet.DataSource = Connector.FldRougFileListDownLoad(ic1cd, ic2cd);
			}
		}

		protected override void OnShow()
		{
			DownLoad();
		}

		protected override void OnSave()
		{
			lock (this)
			{
				try
				{
					ProgressForm.Text = "파일을 업로드 하고 있습니다.";
					ProgressForm.Show();
					// The thread and its MethodEnded handler are created once. Later saves only
					// swap Method, so the handler is not attached twice.
					if (InThread == null)
					{
						InThread = new InternalThread(new MethodInvoker(UpLoad));
						InThread.MethodEnded += new EventHandler(inThread_MethodEnded);
					}
					else
					{
						InThread.Method = new MethodInvoker(UpLoad);
					}

					InThread.Start();
				}
				catch (Exception ex)
				{
					TraceWriter(ex);
				}
			}
		}

		protected override void OnDelete()
		{
			// CellClickEventArgs stays null until a row has been clicked. The row check skips a
			// click that points past the current rows.
			if (CellClickEventArgs == null)
				return;
			if (CellClickEventArgs.Row >= Sheet_List.ActiveSheet.RowCount)
				return;

			lock(this)
			{
				if (DRARODOR.Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
				{
					// Column 3 holds the server sequence code that UpLoad writes there. Single
					// quotes are doubled before the code goes into the SQL literal.
					string rougCode = Sheet_List.ActiveSheet.Cells[CellClickEventArgs.Row, 3].Value.ToString();

					Connector.SingleUpdateQuery(string.Format("delete from {0} where SEQNO = '{1}'",
						"DUBSYSFLDBINROUG", rougCode.Replace("'", "''")));

					Sheet_List.ActiveSheet.Rows.Remove(CellClickEventArgs.Row, 1);
				}
			}
		}

		protected override void OnCellClick(CellClickEventArgs e)
		{
			base.OnCellClick(e);

			// Column 0 is the file name and column 2 the note. Copying the note into TextBox_ETC
			// also makes it the filter for the next search and the note for the next upload.
			fileName = Sheet_List.ActiveSheet.Cells[e.Row, 0].Value.ToString();
			TextBox_ETC.Text = Sheet_List.ActiveSheet.Cells[e.Row, 2].Value.ToString();
		}

		protected override void OnCellDoubleClick(CellClickEventArgs e)
		{
			base.OnCellDoubleClick(e);

			DownLoad();
		}

		private FldFileData CreateFileData()
		{
			// If a step throws, the exception is logged and the partly filled data is still
			// returned.
			FldFileData data = new FldFileData();
			try
			{
				//서버에 저장할 파일 경로는 우선 클라이언트 경로 삽입
				data.FilePath = FLDWAV_OPTION_PATH + fileName;

                //파일이름
                data.FileName = fileName;

				//날짜
				data.ApplyDate = new SimpleDateTime(time).ToString();

				//수계
				data.HYDCD = ComboBox_WaterSystem.SelectedValue.ToString().PadRight(2, '0');

                //비고
                data.HISTORY = TextBox_ETC.Text.Trim();
			}
			catch (Exception ex)
			{
				TraceWriter(ex);
			}

			return data;
		}

		private void DownLoad()
		{
			if (CellClickEventArgs == null)
				return;
			if (CellClickEventArgs.Row >= Sheet_List.ActiveSheet.RowCount)
				return;

			lock(this)
			{
				string rougCode = Sheet_List.ActiveSheet.Cells[CellClickEventArgs.Row, 3].Value.ToString();
				fileName = Sheet_List.ActiveSheet.Cells[CellClickEventArgs.Row, 0].Value.ToString();
				string filePath = FLDWAV_OPTION_PATH + fileName;

				// The file has to be written before ReadFWR can load it from the same path.
				Connector.FldWavRougFileDownLoad(rougCode, filePath);

				Util.InfoMessage(fileName + " 파일 다운로드 완료.");

				RiverSet.CurrentRiver.ReadFWR(filePath);

				OnDownLoadCompleted(EventArgs.Empty);
			}
		}

		protected virtual void OnDownLoadCompleted(EventArgs args)
		{
			if (DownLoadCompleted != null)
			{
				DownLoadCompleted(this, args);
			}
		}

		private void UpLoad()
		{
			// Runs on InternalThread, but the whole body is marshalled to the UI thread because it
			// touches controls and the sheet.
			Invoke(new MethodInvoker(delegate()
			{
				lock(this)
				{
					try
					{
						// fileName and time have to be set before CreateFileData, which reads
						// both.
						fileName = RiverSet.CurrentRiver.FileCode + ".FWR";
						time = DateTime.Now;

						//해당 파일을 FLDWAV Option 폴더에 저장
						RiverSet.CurrentRiver.SaveFWR(FLDWAV_OPTION_PATH + fileName);

						string rougCode = Connector.FldWavRougFileUpLoad(CreateFileData());

						//스프래드 시트에 파일 정보 저장
						if (Sheet_List.ActiveSheet.RowCount == 0)
						{
							// An empty sheet gets four columns to match the indexes 0 to 3 that
							// are used for name, time, note and code.
							Sheet_List.ActiveSheet.ColumnCount = 4;
							Sheet_List.ActiveSheet.RowCount = 1;
						}
						else
						{
							Sheet_List.ActiveSheet.RowCount = Sheet_List.ActiveSheet.RowCount + 1;
						}

						Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 0].Text = fileName;
						Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 1].Text = time.ToString("yyyy/MM/dd HH:mm");
						Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 2].Text = TextBox_ETC.Text.Trim();
						Sheet_List.ActiveSheet.Cells[Sheet_List.ActiveSheet.RowCount - 1, 3].Text = rougCode;

                        MessageBox.Show("파일의 업로드를 완료 했습니다.");
                    }
                    catch (Exception)
                    {
                        // Any failure in saving, uploading or filling the grid ends here, and the
                        // exception is not logged.
                        MessageBox.Show("업로드 실패!");
                    }
                }
			}));
		}

		private void inThread_MethodEnded(object sender, EventArgs e)
		{
			// MethodEnded comes from the worker thread, so hiding the progress form is invoked on
			// the UI thread.
			Invoke(new MethodInvoker( delegate()
			{
				this.Refresh();
				ProgressForm.Hide();
			} ) );
		}

		#region Component Designer generated code
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// NCMFileForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(376, 329);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "NCMFileForm";
			this.Text = "조도계수 파일 관리";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
