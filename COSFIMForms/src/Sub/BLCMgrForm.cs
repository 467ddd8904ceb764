/*
 * Lets a user search, upload, download, view and delete BLC files kept on a server, each filed
 * under a type (the values 0, 1 and 2), a basin code and a dam or file code. The indexer setter
 * receives the provider and stores it as connector; DataBinding then fills the basin combo from
 * BASIN.SPEC, and the chained SelectedIndexChanged handlers fill the dam combo, damFileCodeList
 * and the file name. Search fills the grid from the server, and a click on a row stores
 * cellClickEventArgs, whose Row is what ShowFile, Delete and DownLoad act on. Saving runs UpLoad
 * through InternalThread, with the progress window hidden by ThreadEnd. Search, Delete, UpLoad,
 * DownLoad and the save handler each lock on the form instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.Process;
using DRARODOR.Controls.Default;

using COSFIM.IO.SPEC;
using COSFIM.Provider;
using Exception = System.Exception;

namespace COSFIM.Forms.Sub
{
	/// <summary>
	/// BLCMgrForm에 대한 요약 설명입니다.
	/// </summary>
	internal class BLCMgrForm : BaseForm
	{
		#region - Define 
		/// <summary>
		/// Code used for both the basin and the dam when the type is 2.
		/// </summary>
		private const string ETCNumber = "9999";

		#endregion
		#region - Fields.

		/// <summary>
		/// Null until the indexer setter assigns it, and every server call in the form goes through
		/// it.
		/// </summary>
		private BaseProvider connector;
		/// <summary>
		/// Shown by the save handler and hidden by ThreadEnd. The constructor makes this form its
		/// owner.
		/// </summary>
		private ProgressForm  pForm = new ProgressForm();
		/// <summary>
		/// Viewer program for ShowFile. It is set through ProcessFilePath or by the notepad prompt,
		/// and an empty value means the file is opened through its shell association.
		/// </summary>
		private string processFilePath;
		/// <summary>
		/// Local path handed to BlcFileData on upload. It is set by the file dialog, which stores
		/// the full chosen path, or by the dam handler, which builds it as the blc folder plus the
		/// generated name.
		/// </summary>
		private string currentFilePath;
		/// <summary>
		/// Created on the first save and kept, so later saves only swap its Method.
		/// </summary>
		private InternalThread inThread;
        /// <summary>
        /// Last grid click. Its Row is the row that ShowFile, Delete and DownLoad read, and it
        /// stays null until the grid is first clicked or double-clicked.
        /// </summary>
        private FarPoint.Win.Spread.CellClickEventArgs cellClickEventArgs;

        /// <summary>
        /// File codes kept in step with comboBox_DamName's items, index for index.
        /// </summary>
        private List<string> damFileCodeList = new List<string>();

		#endregion

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private DRARODOR.Controls.Default.DefaultDateTimePicker dateTimePicker;
        private DRARODOR.Controls.Default.DefaultImageButton button_FileOpen;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_ETC;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel5;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private FarPoint.Win.Spread.SheetView SheetView1;
        private DRARODOR.Component.Sheet sheet_User;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel4;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel6;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_Type;
        private DRARODOR.Controls.Default.DefaultImageButton button_Search;
        private DRARODOR.Controls.Default.DefaultImageButton button_Save;
        private DRARODOR.Controls.Default.DefaultImageButton button_Show;
        private DRARODOR.Controls.Default.DefaultImageButton button_Delete;
        private DRARODOR.Component.Sheet sheet_blcList;
        private FarPoint.Win.Spread.SheetView sheet_blcList_Sheet1;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_WaterSystem;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_DamName;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_FilePath;
        private DRARODOR.Controls.Default.DefaultGroupBox UltraGroupBox;
		#endregion

		public BLCMgrForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// An owned form stays in front of this form and minimizes with it.
			pForm.Owner = this;
			// Selecting the first type here raises the type change handler before any basin has
			// been loaded. The handler returns early because the basin index is still -1.
			comboBox_Type.SelectedIndex = 0;
			// The list sheet shows no row headers.
			sheet_blcList.ActiveSheet.RowHeaderVisible = false;
		}


		#region - 변수 DataBinding 함수
		private void DataBinding()
		{
			// The SPEC path is fixed, so the form works only where this file exists at that
			// location.
			BasinSPECReader waterSPECReader = new BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");

			comboBox_WaterSystem.Items.Clear();

			foreach (BasinSPECData d in waterSPECReader)
			{
				// Each item takes the basin name as its label and the basin code as its value.
				// Search and CreateBlcFileData read the value, while type 1 looks the basin up
				// again by its label.
				comboBox_WaterSystem.Items.Add(d.Name, d.Code);
			}

			// Setting index 0 raises SelectedIndexChanged, which fills the dam list for the first
			// basin. The BASIN.SPEC file must hold at least one entry.
			comboBox_WaterSystem.SelectedIndex = 0;

			SetUserInfo();

		}

		#endregion

		#region - User Information 설정
		/// <summary>
		/// Column 2 of the three rows in the user sheet takes the ID, name and organization.
		/// Columns 0 and 1 hold the captions set in InitializeComponent.
		/// </summary>
		private void SetUserInfo()
		{
			sheet_User.ActiveSheet.Cells[0,2].Value = connector.ID;
			sheet_User.ActiveSheet.Cells[1,2].Value = connector.Name;
			sheet_User.ActiveSheet.Cells[2,2].Value = connector.ORG;
			// Without a connection, every button that reaches the database is disabled. The user
			// info is still shown.
			if (!connector.IsConnect)
			{
				button_Search.Enabled = false;
				button_Show.Enabled = false;
				button_Save.Enabled = false;
				button_Delete.Enabled = false;
			}
		}
		#endregion

		#region - Event Procedure
		#region - button click event
		private void button_Search_Click(object sender, System.EventArgs e)
		{
			Search();
		}

		private void button_Show_Click(object sender, System.EventArgs e)
		{
            // cellClickEventArgs is set only by a click on the list, so Show does nothing until a
            // row has been picked.
            if (cellClickEventArgs == null)
            {
                return;
            }
            
            ShowFile();
		}

		private void button_Save_Click(object sender, System.EventArgs e)
		{
			// The lock is held only while the thread is started, not while the upload runs.
			lock(this)
			{
				try
				{
					pForm.Text = "파일을 업로드 하고 있습니다.";
					pForm.Show();
                    // The thread object is created once and then reused with a new method, so
                    // ThreadEnd is hooked up only a single time.
                    if (inThread == null)
                    {
                        inThread = new InternalThread(new MethodInvoker(UpLoad));
                        inThread.MethodEnded += new EventHandler(ThreadEnd);
                    }
                    else
                    {
                        inThread.Method = new MethodInvoker(UpLoad);
                    }
					
					// Runs UpLoad and raises MethodEnded afterwards, which calls ThreadEnd to hide
					// the progress window.
					inThread.Start();
				}
				catch(Exception ex)
				{
					TraceWriter(ex);
				}
			}
		}

		private void button_Delete_Click(object sender, System.EventArgs e)
		{
            if (cellClickEventArgs == null)
            {
                return;
            }
			// The stored click can be older than the current list. A search or an earlier delete
			// may have shortened it, so the row index is checked before deleting.
			if (cellClickEventArgs.Row >= sheet_blcList.ActiveSheet.RowCount)
			{
				return;
			}
			Delete();
			
		}

		/// <summary>
		/// The dialog opens in the blc folder and accepts any file type. Cancelling leaves the
		/// current path and the text box unchanged.
		/// </summary>
		private void button_FileOpen_Click(object sender, System.EventArgs e)
		{
			DRARODOR.SaveLoadManager dlg = new DRARODOR.SaveLoadManager();
			dlg.InitialDirectory = @"C:\COSFIM\blc\";
			dlg.Title = "업로드할 파일을 지정 합니다.";
			dlg.Filter = "모든 파일(*.*)|*.*";
			if (dlg.Load())
			{
				currentFilePath = dlg.FileName;
				textBox_FilePath.Text = dlg.FileName;
			}
		}
		#endregion

		#region - ComboBox SelectedIndexChagned Event
		/// <summary>
		/// Reruns the basin handler so that the dam combo, the enabled controls and the file name
		/// all follow the new type.
		/// </summary>
		private void comboBox_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            comboBox_WaterSystem_SelectedIndexChanged(null, null);
		}

		private void comboBox_WaterSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is -1 while the basin combo is still empty, as in the constructor before
			// DataBinding has run.
			if (comboBox_WaterSystem.SelectedIndex == -1)
			{
				return;
			}

			// Indexes 0, 1 and 2 are the three type items, whose values are also 0, 1 and 2.
			switch(comboBox_Type.SelectedIndex)
			{
				case 0:
                    DamSPECReader damReader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");

                    // The list is rebuilt together with the dam combo so that the two keep the
                    // same length and order.
                    damFileCodeList.Clear();
					comboBox_DamName.Enabled = true;
					textBox_FilePath.Enabled = true;
					comboBox_WaterSystem.Enabled = true;

					comboBox_DamName.Items.Clear();
					// The basin value is converted to an int to choose that basin's dams, so a
					// value of "1003" asks for the dams of basin 1003.
					foreach(DamSPECData d in damReader.GetWaterSystemDamList(Convert.ToInt32(comboBox_WaterSystem.Items[comboBox_WaterSystem.SelectedIndex].Value)))
					{
						comboBox_DamName.Items.Add(d.Name, d.Code);

                        damFileCodeList.Add(d.FileCode);
					}
					break;
				case 1:
                    BasinSPECReader basinReader = new BasinSPECReader(@"C:\COSFIM\GUI\BASIN.SPEC");

                    damFileCodeList.Clear();
                    // The basin entry is looked up by the label shown in the combo, not by its
                    // code.
                    BasinSPECData basinData = basinReader[comboBox_WaterSystem.Items[comboBox_WaterSystem.SelectedIndex].Label];
                    damFileCodeList.Add(basinData.FileCode);

					comboBox_DamName.Enabled = false;
					textBox_FilePath.Enabled = false;
					comboBox_WaterSystem.Enabled = true;

					comboBox_DamName.Items.Clear();
					// The single item lets the selection step below run the dam handler, which
					// then reads damFileCodeList[0], the basin's file code, to build the file
					// name.
					comboBox_DamName.Items.Add("하류", basinData.Code);
					
					break;
				case 2:
					// Type 2 leaves damFileCodeList as it was, but with no dam items the DamName
					// handler that reads it is not reached from here.
					comboBox_DamName.Items.Clear();
					comboBox_DamName.Enabled = false;
					textBox_FilePath.Enabled = false;
					textBox_FilePath.Text = string.Empty;
					comboBox_WaterSystem.Enabled = false;
					break;
			}

			// Selecting the first dam runs the dam handler, which writes the file name and
			// currentFilePath. Type 2 has no items, so the file box stays as cleared above.
			if (comboBox_DamName.Items.Count > 0)
			{
				comboBox_DamName.SelectedIndex = 0;
			}

		}

		private void comboBox_DamName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // damFileCodeList is filled in the same order as the dam combo items, so the selected
            // index picks the matching file code. For a file code "ABC" the name becomes
            // "ABCMF.BLC".
            textBox_FilePath.Text = string.Format("{0}MF.BLC", this.damFileCodeList[comboBox_DamName.SelectedIndex]);
            // With the file code "ABC" the path becomes C:\COSFIM\blc\ABCMF.BLC.
            this.currentFilePath = string.Format("{0}{1}", @"C:\COSFIM\blc\", textBox_FilePath.Text);
		}

		#endregion
		
		#region - Spread Event
		/// <summary>
		/// Column 0 holds the file name and column 3 the history text. Only the two text boxes
		/// change, and currentFilePath keeps its earlier value.
		/// </summary>
		private void sheet_blcList_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
            cellClickEventArgs = e;
			string fileName = sheet_blcList.ActiveSheet.Cells[e.Row,0].Value.ToString();
			textBox_FilePath.Text = fileName;
			textBox_ETC.Text = sheet_blcList.ActiveSheet.Cells[e.Row,3].Value.ToString();
		}

		private void sheet_blcList_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
            // A double click downloads the row at once, without Show or a confirmation.
            cellClickEventArgs = e;
			DownLoad();
		}
		#endregion

		#region - thread Event
		/// <summary>
		/// Hides the progress window that button_Save_Click showed once the upload thread has
		/// finished.
		/// </summary>
		private void ThreadEnd(object sender, System.EventArgs e)
		{
			// 작업 스레드에서 오므로 창은 UI 스레드에서 다룬다.
			this.Invoke((MethodInvoker)delegate { this.Refresh(); pForm.Hide(); });
		}
		#endregion

        /// <summary>
        /// Write-only: ShowFile is the only reader of the value.
        /// </summary>
        public string ProcessFilePath
        {
            set
            {
                processFilePath = value;
            }
        }

		#endregion

		#region - Method
        private void Search()
		{
			lock(this)
			{
                // The selected type item's value 0, 1 or 2 is formatted with "00" as "00", "01" or
                // "02".
                int sysType = (int)comboBox_Type.SelectedValue;
                string damCD = sysType.ToString("00");
				// Basin codes are right-padded with zeros to seven characters, so a code of "1003"
				// is sent as "1003000".
				string hydCD = comboBox_WaterSystem.SelectedValue.ToString().PadRight(7, '0');
				string fileCD = hydCD;
				if (comboBox_Type.SelectedIndex == 0)
				{
					// Only type 0 sends the selected dam's code. Type 1 sends the padded basin
					// code as the file code as well.
					fileCD = comboBox_DamName.Items[comboBox_DamName.SelectedIndex].Value.ToString();
				}

				// Ten digits, year to hour, so minutes are dropped; an afternoon hour of 3 ends
				// the string with "15".
				string applyYMD = dateTimePicker.Value.ToString("yyyyMMddHH");
				string history = textBox_ETC.Text.Trim();

				// Type 2 is not tied to a basin or dam, so the search uses ETCNumber for both
				// codes instead of the combo selections.
				if (damCD == "02")
				{
                    sheet_blcList.ActiveSheet.DataSource = connector.BlcFileListDownLoad(damCD, ETCNumber, ETCNumber, applyYMD, history);
				}
				else
				{
					// Binding a new source rebuilds the grid, so a stored click may now refer to a
					// different row or to none.
					sheet_blcList.ActiveSheet.DataSource = connector.BlcFileListDownLoad(damCD, hydCD, fileCD, applyYMD, history);
				}
			}
		}

		/// <summary>
		/// The file is downloaded into the GUI TEMP folder under its reduced name and then opened
		/// with the viewer.
		/// </summary>
		private void ShowFile()
		{
			// file seqno
			string fileSEQ = sheet_blcList.ActiveSheet.Cells[cellClickEventArgs.Row,4].Value.ToString();
			//파일명 표시                                                                                  
			string fileName = System.IO.Path.GetFileName(sheet_blcList.ActiveSheet.Cells[cellClickEventArgs.Row,0].Value.ToString().Replace(@"\", "/"));
			// The name comes from the server row. Reducing it to its file-name part and rejecting
			// empty, "." and ".." keeps the download inside the TEMP folder.
			if (fileName.Length == 0 || fileName == "." || fileName == "..")
			{
				return;
			}
			string tempFile = @"C:\COSFIM\GUI\TEMP\" + fileName;
			
			connector.BlcFileDownLoad(fileSEQ, tempFile);


            // With no viewer path set, the file is opened through its shell association, with
            // DRARODOR.Util.ShellExecute tried as a second way.
            if (string.IsNullOrEmpty(this.processFilePath))
            {
                try
                {
                    System.Diagnostics.Process.Start(tempFile);
                }
                catch (System.Exception ex)
                {
                    try
                    {
						DRARODOR.Util.ShellExecute(tempFile);
                        // The first exception is traced only when ShellExecute succeeds; if both
                        // ways fail, the user is asked about notepad instead.
                        this.TraceWriter(ex);
                    }
                    catch (System.Exception)
                    {
                        if (DRARODOR.Util.YesNoMessage("파일을 출력하는데 문제가 발생 했습니다.\n다음부터는 윈도우 기본 텍스트 뷰어(notepad)를 이용하시겠습니까?\r\n뷰어 설정은 옵션의 출력 - 출력 프로세스 경로를 설정 해주십시오.") == DialogResult.Yes)
                        {
                            // Choosing notepad here is kept only in this field, so it applies for
                            // as long as this form instance lives.
                            this.processFilePath = "notepad.exe";
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // The path is quoted so that a path with spaces reaches the viewer as a single
                    // argument.
                    System.Diagnostics.Process.Start(this.processFilePath, "\"" + tempFile + "\"");
                }
                catch (System.Exception)
                {
                    DRARODOR.Util.InfoMessage("파일을 출력하는데 문제가 발생 했습니다.");
                }
            }
		}

		private void Delete()
		{
			lock(this)
			{
				if (DRARODOR.Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
				{
					// Column 4, which is hidden in the grid, holds the SEQNO key used by the
					// delete.
					string seqNo = sheet_blcList.ActiveSheet.Cells[cellClickEventArgs.Row,4].Value.ToString();
					// Single quotes in the sequence number are doubled before it is placed in the
					// SQL text.
					connector.SingleUpdateQuery(string.Format("delete from {0} where SEQNO = '{1}'", "DUBSYSBINFL", seqNo.Replace("'", "''")));

					// The grid row is removed only after the delete query has been sent, and only
					// the clicked row is removed.
					sheet_blcList.ActiveSheet.Rows.Remove(cellClickEventArgs.Row, 1);
				}
			}
		}

		private void UpLoad()
		{	
			lock(this)
			{
				try
				{
					// An empty file-name box means there is nothing to upload, so the method
					// returns quietly.
					if (textBox_FilePath.Text.Trim().Equals(string.Empty))
					{
						return;
					}

					// The record is built from the controls as they are at this moment. Any
					// exception during the build or the upload ends in the failure message.
					connector.BlcFileUpload(this.CreateBlcFileData());
					MessageBox.Show("파일의 업로드를 완료 했습니다.");
				}
				catch(Exception)
				{
					MessageBox.Show("업로드 실패!");
				}
			}
		}

		private void DownLoad()
		{
			lock(this)
			{
				string fileSEQ = sheet_blcList.ActiveSheet.Cells[cellClickEventArgs.Row,4].Value.ToString();
				string fileName = System.IO.Path.GetFileName(sheet_blcList.ActiveSheet.Cells[cellClickEventArgs.Row,0].Value.ToString().Replace(@"\", "/"));
				// The same file-name check as in ShowFile, so that a stored name cannot point the
				// download outside the target folder.
				if (fileName.Length == 0 || fileName == "." || fileName == "..")
				{
					return;
				}
				// By default the file goes to the blc folder under its reduced name.
				string file = @"C:\COSFIM\blc\" + fileName;
				
				// This is the raw column 0 text, not the reduced name, so the NDAM.INI test below
				// compares the whole stored value.
				string dam = sheet_blcList.ActiveSheet.Cells[cellClickEventArgs.Row,0].Value.ToString();

                // Under type 2, every file except NDAM.INI is written to the GUI folder instead of
                // the blc folder. The name is compared in upper case, so the test ignores case.
                if (comboBox_Type.SelectedItem.Value == 2 && dam.ToUpper() != "NDAM.INI")
				{
					file = @"C:\COSFIM\GUI\" + fileName;
				}

				connector.BlcFileDownLoad(fileSEQ, file);
				DRARODOR.Util.InfoMessage(fileName + " 파일 다운로드 완료.");
			}
		}

        /// <summary>
        /// Builds the upload record from the current path, the picked date and the type, basin, dam
        /// and history fields.
        /// </summary>
        private BlcFileData CreateBlcFileData()
        {
            // The data object is still returned if filling its codes fails. In that case the
            // fields set before the failure stay as they are.
            BlcFileData data = new BlcFileData(this.currentFilePath, new SimpleDateTime(dateTimePicker.Value));
            try
            {
                // Uses the same "00" formatting as Search, so type 1 is stored as "01".
                data.SYSFLTYPE = ((int)comboBox_Type.SelectedValue).ToString("00");
                // This must mirror the branch in Search, or an uploaded row is stored under codes
                // that the search for its type never asks for.
                if (data.SYSFLTYPE != "02")
                {
                    data.HYDCD = comboBox_WaterSystem.SelectedValue.ToString().PadRight(7, '0');

                    switch (comboBox_Type.SelectedIndex)
                    {
                        case 0:
                            // For type 0 the dam code is the value of the selected dam item, which
                            // comes from DamSPECData.Code.
                            data.DAMCD = comboBox_DamName.SelectedValue.ToString();
                            break;
                        case 1:
                        case 2:
                            // Types 1 and 2 have no dam of their own, so the padded basin code
                            // stands in as the dam code.
                            data.DAMCD = data.HYDCD;
                            break;
                    }
                }
                else
                {
                    data.HYDCD = ETCNumber;
                    data.DAMCD = ETCNumber;
                }

                // The history text is trimmed the same way that Search trims it.
                data.HISTORY = textBox_ETC.Text.Trim();
            }
            catch (System.Exception ex)
            {
                this.TraceWriter(ex);
            }

            return data;
        }
		#endregion

        /// <summary>
        /// The setter is how the provider reaches the form. The getter only forwards to the base
        /// class.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // The value is stored in the base class first, so it is kept even if the binding
                // below fails.
                base[index] = value;

                try
                {
                    // A value that is not a BaseProvider leaves connector null. DataBinding then
                    // fails when SetUserInfo reads it, and the exception is traced here.
                    this.connector = value as BaseProvider;
                    this.DataBinding();
                }
                catch (System.Exception ex)
                {
                    this.TraceWriter(ex);
                }
            }
        }

        #region - 사용된 리소스 정리
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
        #endregion

        #region - Windows 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem1 = new DRARODOR.Controls.Default.DefaultComboBoxItem("상류", 0);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem2 = new DRARODOR.Controls.Default.DefaultComboBoxItem("하류", 1);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem3 = new DRARODOR.Controls.Default.DefaultComboBoxItem("기타", 2);
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            this.dateTimePicker = new DRARODOR.Controls.Default.DefaultDateTimePicker();
            this.button_FileOpen = new DRARODOR.Controls.Default.DefaultImageButton();
            this.textBox_ETC = new DRARODOR.Controls.Default.DefaultTextBox();
            this.DefaultLabel5 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.SheetView1 = new FarPoint.Win.Spread.SheetView();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.comboBox_Type = new DRARODOR.Controls.Default.DefaultComboBox();
            this.button_Search = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Show = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
            this.sheet_blcList = new COSFIM.Forms.Sub.BLCMgrForm.NoExceptionSpread();
            this.sheet_blcList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.comboBox_WaterSystem = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_DamName = new DRARODOR.Controls.Default.DefaultComboBox();
            this.textBox_FilePath = new DRARODOR.Controls.Default.DefaultTextBox();
            this.sheet_User = new DRARODOR.Component.Sheet();
            this.UltraGroupBox = new DRARODOR.Controls.Default.DefaultGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.SheetView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_blcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_blcList_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_User)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "";
            this.dateTimePicker.Location = new System.Drawing.Point(72, 95);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(176, 21);
            this.dateTimePicker.TabIndex = 74;
            // 
            // button_FileOpen
            // 
            this.button_FileOpen.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_FileOpen.FocusRectangleEnabled = true;
            this.button_FileOpen.Image = null;
            this.button_FileOpen.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_FileOpen.ImageBorderEnabled = false;
            this.button_FileOpen.ImageDropShadow = false;
            this.button_FileOpen.ImageFocused = null;
            this.button_FileOpen.ImageInactive = null;
            this.button_FileOpen.ImageMouseOver = null;
            this.button_FileOpen.ImageNormal = global::COSFIM.Forms.Properties.Resources.open;
            this.button_FileOpen.ImagePressed = null;
            this.button_FileOpen.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_FileOpen.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_FileOpen.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_FileOpen.Location = new System.Drawing.Point(216, 119);
            this.button_FileOpen.Name = "button_FileOpen";
            this.button_FileOpen.OffsetPressedContent = true;
            this.button_FileOpen.Size = new System.Drawing.Size(32, 23);
            this.button_FileOpen.StretchImage = false;
            this.button_FileOpen.TabIndex = 73;
            this.button_FileOpen.TextDropShadow = true;
            this.button_FileOpen.Click += new System.EventHandler(this.button_FileOpen_Click);
            // 
            // textBox_ETC
            // 
            this.textBox_ETC.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox_ETC.Location = new System.Drawing.Point(72, 143);
            this.textBox_ETC.Name = "textBox_ETC";
            this.textBox_ETC.Size = new System.Drawing.Size(176, 21);
            this.textBox_ETC.TabIndex = 72;
            // 
            // DefaultLabel5
            // 
            this.DefaultLabel5.AutoSize = true;
            this.DefaultLabel5.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel5.Location = new System.Drawing.Point(16, 119);
            this.DefaultLabel5.Name = "DefaultLabel5";
            this.DefaultLabel5.Size = new System.Drawing.Size(41, 12);
            this.DefaultLabel5.TabIndex = 69;
            this.DefaultLabel5.Text = "파일명";
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(16, 23);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(29, 12);
            this.DefaultLabel1.TabIndex = 65;
            this.DefaultLabel1.Text = "구분";
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(16, 47);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(41, 12);
            this.DefaultLabel2.TabIndex = 63;
            this.DefaultLabel2.Text = "수계명";
            // 
            // SheetView1
            // 
            this.SheetView1.Reset();
            this.SheetView1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.SheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.SheetView1.ColumnCount = 3;
            this.SheetView1.RowCount = 3;
            this.SheetView1.Cells.Get(0, 0).BackColor = System.Drawing.Color.DimGray;
            textCellType1.WordWrap = true;
            this.SheetView1.Cells.Get(0, 0).CellType = textCellType1;
            this.SheetView1.Cells.Get(0, 0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SheetView1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(0, 0).Locked = true;
            this.SheetView1.Cells.Get(0, 0).RowSpan = 3;
            this.SheetView1.Cells.Get(0, 0).Value = "분석자";
            this.SheetView1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(0, 1).BackColor = System.Drawing.Color.DimGray;
            this.SheetView1.Cells.Get(0, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SheetView1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(0, 1).Locked = true;
            this.SheetView1.Cells.Get(0, 1).ParseFormatString = "G";
            this.SheetView1.Cells.Get(0, 1).Value = "ID";
            this.SheetView1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(0, 2).BackColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SheetView1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(0, 2).Locked = true;
            this.SheetView1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(1, 0).BackColor = System.Drawing.Color.DimGray;
            this.SheetView1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(1, 0).Locked = true;
            this.SheetView1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(1, 1).BackColor = System.Drawing.Color.DimGray;
            this.SheetView1.Cells.Get(1, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SheetView1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(1, 1).Locked = true;
            this.SheetView1.Cells.Get(1, 1).ParseFormatString = "G";
            this.SheetView1.Cells.Get(1, 1).Value = "성명";
            this.SheetView1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(1, 2).BackColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SheetView1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(1, 2).Locked = true;
            this.SheetView1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(2, 0).BackColor = System.Drawing.Color.DimGray;
            this.SheetView1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(2, 0).Locked = true;
            this.SheetView1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(2, 1).BackColor = System.Drawing.Color.DimGray;
            this.SheetView1.Cells.Get(2, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SheetView1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(2, 1).Locked = true;
            this.SheetView1.Cells.Get(2, 1).ParseFormatString = "G";
            this.SheetView1.Cells.Get(2, 1).Value = "기관";
            this.SheetView1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.Cells.Get(2, 2).BackColor = System.Drawing.Color.White;
            this.SheetView1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SheetView1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.SheetView1.Cells.Get(2, 2).Locked = true;
            this.SheetView1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.SheetView1.ColumnHeader.Visible = false;
            this.SheetView1.Columns.Get(0).Width = 20F;
            this.SheetView1.Columns.Get(1).Width = 50F;
            this.SheetView1.Columns.Get(2).Width = 90F;
            this.SheetView1.RowHeader.Columns.Default.Resizable = false;
            this.SheetView1.RowHeader.Visible = false;
            this.SheetView1.Rows.Get(0).Height = 22F;
            this.SheetView1.Rows.Get(1).Height = 22F;
            this.SheetView1.Rows.Get(2).Height = 22F;
            this.SheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(16, 71);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(29, 12);
            this.DefaultLabel3.TabIndex = 62;
            this.DefaultLabel3.Text = "댐명";
            // 
            // DefaultLabel4
            // 
            this.DefaultLabel4.AutoSize = true;
            this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel4.Location = new System.Drawing.Point(16, 95);
            this.DefaultLabel4.Name = "DefaultLabel4";
            this.DefaultLabel4.Size = new System.Drawing.Size(53, 12);
            this.DefaultLabel4.TabIndex = 64;
            this.DefaultLabel4.Text = "적용일자";
            // 
            // DefaultLabel6
            // 
            this.DefaultLabel6.AutoSize = true;
            this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel6.Location = new System.Drawing.Point(16, 143);
            this.DefaultLabel6.Name = "DefaultLabel6";
            this.DefaultLabel6.Size = new System.Drawing.Size(53, 12);
            this.DefaultLabel6.TabIndex = 70;
            this.DefaultLabel6.Text = "변동사항";
            // 
            // comboBox_Type
            // 
            defaultComboBoxItem1.Label = "상류";
            defaultComboBoxItem1.Value = 0;
            defaultComboBoxItem2.Label = "하류";
            defaultComboBoxItem2.Value = 1;
            defaultComboBoxItem3.Label = "기타";
            defaultComboBoxItem3.Value = 2;
            this.comboBox_Type.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem1,
            defaultComboBoxItem2,
            defaultComboBoxItem3});
            this.comboBox_Type.Location = new System.Drawing.Point(72, 23);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.SelectedItem = null;
            this.comboBox_Type.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Type.TabIndex = 68;
            this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
            // 
            // button_Search
            // 
            this.button_Search.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Search.FocusRectangleEnabled = false;
            this.button_Search.Image = null;
            this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Search.ImageBorderEnabled = false;
            this.button_Search.ImageDropShadow = false;
            this.button_Search.ImageFocused = null;
            this.button_Search.ImageInactive = null;
            this.button_Search.ImageMouseOver = null;
            this.button_Search.ImageNormal = global::COSFIM.Forms.Properties.Resources.zoom;
            this.button_Search.ImagePressed = null;
            this.button_Search.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Search.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Search.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Search.Location = new System.Drawing.Point(256, 95);
            this.button_Search.Name = "button_Search";
            this.button_Search.OffsetPressedContent = true;
            this.button_Search.Size = new System.Drawing.Size(50, 32);
            this.button_Search.StretchImage = false;
            this.button_Search.TabIndex = 60;
            this.button_Search.Text = "검색";
            this.button_Search.TextDropShadow = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // button_Save
            // 
            this.button_Save.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Save.FocusRectangleEnabled = false;
            this.button_Save.Image = null;
            this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Save.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Save.ImageBorderEnabled = false;
            this.button_Save.ImageDropShadow = false;
            this.button_Save.ImageFocused = null;
            this.button_Save.ImageInactive = null;
            this.button_Save.ImageMouseOver = null;
            this.button_Save.ImageNormal = global::COSFIM.Forms.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Save.Location = new System.Drawing.Point(256, 135);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(50, 32);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 61;
            this.button_Save.Text = "저장";
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Show
            // 
            this.button_Show.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Show.FocusRectangleEnabled = false;
            this.button_Show.Image = null;
            this.button_Show.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Show.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Show.ImageBorderEnabled = false;
            this.button_Show.ImageDropShadow = false;
            this.button_Show.ImageFocused = null;
            this.button_Show.ImageInactive = null;
            this.button_Show.ImageMouseOver = null;
            this.button_Show.ImageNormal = global::COSFIM.Forms.Properties.Resources.apply;
            this.button_Show.ImagePressed = null;
            this.button_Show.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Show.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Show.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Show.Location = new System.Drawing.Point(312, 95);
            this.button_Show.Name = "button_Show";
            this.button_Show.OffsetPressedContent = true;
            this.button_Show.Size = new System.Drawing.Size(48, 32);
            this.button_Show.StretchImage = false;
            this.button_Show.TabIndex = 58;
            this.button_Show.Text = "보기";
            this.button_Show.TextDropShadow = true;
            this.button_Show.Click += new System.EventHandler(this.button_Show_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Delete.FocusRectangleEnabled = false;
            this.button_Delete.Image = null;
            this.button_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Delete.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Delete.ImageBorderEnabled = false;
            this.button_Delete.ImageDropShadow = false;
            this.button_Delete.ImageFocused = null;
            this.button_Delete.ImageInactive = null;
            this.button_Delete.ImageMouseOver = null;
            this.button_Delete.ImageNormal = global::COSFIM.Forms.Properties.Resources.delete;
            this.button_Delete.ImagePressed = null;
            this.button_Delete.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Delete.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Delete.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Delete.Location = new System.Drawing.Point(312, 135);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.OffsetPressedContent = true;
            this.button_Delete.Size = new System.Drawing.Size(48, 32);
            this.button_Delete.StretchImage = false;
            this.button_Delete.TabIndex = 59;
            this.button_Delete.Text = "삭제";
            this.button_Delete.TextDropShadow = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // sheet_blcList
            // 
            this.sheet_blcList.About = "2.5.2007.2005";
            this.sheet_blcList.AccessibleDescription = "";
            this.sheet_blcList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet_blcList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_blcList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_blcList.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet_blcList.Location = new System.Drawing.Point(8, 183);
            this.sheet_blcList.Name = "sheet_blcList";
            this.sheet_blcList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_blcList_Sheet1});
            this.sheet_blcList.Size = new System.Drawing.Size(360, 80);
            this.sheet_blcList.TabIndex = 56;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_blcList.TextTipAppearance = tipAppearance1;
            this.sheet_blcList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_blcList_CellDoubleClick);
            this.sheet_blcList.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_blcList_CellClick);
            // 
            // sheet_blcList_Sheet1
            // 
            this.sheet_blcList_Sheet1.Reset();
            this.sheet_blcList_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_blcList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_blcList_Sheet1.ColumnCount = 6;
            this.sheet_blcList_Sheet1.RowCount = 0;
            this.sheet_blcList_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_blcList_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "파일명";
            this.sheet_blcList_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "분석자";
            this.sheet_blcList_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "적용일자";
            this.sheet_blcList_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "변동사항";
            this.sheet_blcList_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107))))); ;
            this.sheet_blcList_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_blcList_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_blcList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_blcList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_blcList_Sheet1.Columns.Get(0).CellType = textCellType2;
            this.sheet_blcList_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_blcList_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_blcList_Sheet1.Columns.Get(0).Label = "파일명";
            this.sheet_blcList_Sheet1.Columns.Get(0).Locked = true;
            this.sheet_blcList_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_blcList_Sheet1.Columns.Get(0).Width = 80F;
            this.sheet_blcList_Sheet1.Columns.Get(1).CellType = textCellType3;
            this.sheet_blcList_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_blcList_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_blcList_Sheet1.Columns.Get(1).Label = "분석자";
            this.sheet_blcList_Sheet1.Columns.Get(1).Locked = true;
            this.sheet_blcList_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_blcList_Sheet1.Columns.Get(1).Width = 80F;
            this.sheet_blcList_Sheet1.Columns.Get(2).Label = "적용일자";
            this.sheet_blcList_Sheet1.Columns.Get(2).Width = 103F;
            this.sheet_blcList_Sheet1.Columns.Get(3).CellType = textCellType4;
            this.sheet_blcList_Sheet1.Columns.Get(3).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_blcList_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_blcList_Sheet1.Columns.Get(3).Label = "변동사항";
            this.sheet_blcList_Sheet1.Columns.Get(3).Locked = true;
            this.sheet_blcList_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_blcList_Sheet1.Columns.Get(3).Width = 80F;
            this.sheet_blcList_Sheet1.Columns.Get(4).Locked = true;
            this.sheet_blcList_Sheet1.Columns.Get(4).Visible = false;
            this.sheet_blcList_Sheet1.Columns.Get(5).Locked = true;
            this.sheet_blcList_Sheet1.Columns.Get(5).Visible = false;
            this.sheet_blcList_Sheet1.DataAutoHeadings = false;
            this.sheet_blcList_Sheet1.DataAutoSizeColumns = false;
            this.sheet_blcList_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_blcList_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_blcList_Sheet1.DefaultStyle.Locked = false;
            this.sheet_blcList_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_blcList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_blcList_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107))))); 
            this.sheet_blcList_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_blcList_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_blcList_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_blcList_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_blcList_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_blcList_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_blcList_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_blcList_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_blcList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.sheet_blcList.SetActiveViewport(1, 0);
            // 
            // comboBox_WaterSystem
            // 
            this.comboBox_WaterSystem.Location = new System.Drawing.Point(72, 47);
            this.comboBox_WaterSystem.Name = "comboBox_WaterSystem";
            this.comboBox_WaterSystem.SelectedItem = null;
            this.comboBox_WaterSystem.Size = new System.Drawing.Size(120, 20);
            this.comboBox_WaterSystem.TabIndex = 66;
            this.comboBox_WaterSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_WaterSystem_SelectedIndexChanged);
            // 
            // comboBox_DamName
            // 
            this.comboBox_DamName.Location = new System.Drawing.Point(72, 71);
            this.comboBox_DamName.Name = "comboBox_DamName";
            this.comboBox_DamName.SelectedItem = null;
            this.comboBox_DamName.Size = new System.Drawing.Size(120, 20);
            this.comboBox_DamName.TabIndex = 67;
            this.comboBox_DamName.SelectedIndexChanged += new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);
            // 
            // textBox_FilePath
            // 
            this.textBox_FilePath.Location = new System.Drawing.Point(72, 119);
            this.textBox_FilePath.Name = "textBox_FilePath";
            this.textBox_FilePath.Size = new System.Drawing.Size(144, 21);
            this.textBox_FilePath.TabIndex = 71;
            // 
            // sheet_User
            // 
            this.sheet_User.About = "2.5.2007.2005";
            this.sheet_User.AccessibleDescription = "";
            this.sheet_User.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_User.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_User.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet_User.Location = new System.Drawing.Point(200, 23);
            this.sheet_User.Name = "sheet_User";
            this.sheet_User.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.SheetView1});
            this.sheet_User.Size = new System.Drawing.Size(160, 68);
            this.sheet_User.TabIndex = 57;
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_User.TextTipAppearance = tipAppearance2;
            this.sheet_User.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // UltraGroupBox
            // 
            this.UltraGroupBox.ForeColor = System.Drawing.Color.Sienna;
            this.UltraGroupBox.Location = new System.Drawing.Point(8, 7);
            this.UltraGroupBox.Name = "UltraGroupBox";
            this.UltraGroupBox.Size = new System.Drawing.Size(360, 168);
            this.UltraGroupBox.TabIndex = 55;
            this.UltraGroupBox.TabStop = false;
            this.UltraGroupBox.Text = "등록파일내용";
            // 
            // BLCMgrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 270);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.button_FileOpen);
            this.Controls.Add(this.textBox_ETC);
            this.Controls.Add(this.DefaultLabel5);
            this.Controls.Add(this.DefaultLabel1);
            this.Controls.Add(this.DefaultLabel2);
            this.Controls.Add(this.DefaultLabel3);
            this.Controls.Add(this.DefaultLabel4);
            this.Controls.Add(this.DefaultLabel6);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Show);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.sheet_blcList);
            this.Controls.Add(this.comboBox_WaterSystem);
            this.Controls.Add(this.comboBox_DamName);
            this.Controls.Add(this.textBox_FilePath);
            this.Controls.Add(this.sheet_User);
            this.Controls.Add(this.UltraGroupBox);
            this.Name = "BLCMgrForm";
            this.Text = "블럭파일 관리";
            ((System.ComponentModel.ISupportInitialize)(this.SheetView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_blcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_blcList_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_User)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region - NoExceptionSpread 클래스
        /// <summary>
        /// NoExceptionSpread에 대한 요약 설명입니다.
        /// </summary>
        protected class NoExceptionSpread : DRARODOR.Component.Sheet
        {
            /// <summary>
            /// Any exception thrown while the spread handles a window message is written to the
            /// trace and dropped, so the grid never takes the form down over one bad message.
            /// </summary>
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                // Every window message for the list grid passes through this wrapper, because the
                // designer creates sheet_blcList as this type.
                try
                {
                    base.WndProc (ref m);
                }
                catch (Exception ex)
                {
                    // Only the message text is written, so the exception type and stack trace are
                    // not kept.
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
        }

        #endregion
    }
}
