/*
 * Edits a list of simulator messages in a spreadsheet grid, one row per message, with columns for
 * type, time, title, description, dam codes and attachment number. messageList is the model.
 * DataBinding copies it into the grid. Edits flow back through sheet_CellChanged, or through the
 * dialogs in sheet_ButtonClicked, which update both the message and the cell Note. The count
 * spinner, Insert and Delete resize the list and rebind. Save writes message.txt with one message
 * per CRLF-terminated line, and Load splits the file on CRLF and parses it. The river set and
 * provider come in through the indexer and are handed to the dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.Component;
using DRARODOR.Controls.Default;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using COSFIM.Data;
using Exception = System.Exception;

namespace MessageMgr {
	internal partial class MessageForm : BaseForm {
		/// <summary>
		/// Grid row i mirrors messageList[i], so row numbers from sheet events index this list
		/// directly.
		/// </summary>
		private COSFIMSimulator.Data.MessageList messageList = new COSFIMSimulator.Data.MessageList();
		private FormManager<BaseForm> formManager = new FormManager<BaseForm>();
		/// <summary>
		/// Row of the last cell click or button click. It stays -1 until one happens, and Insert
		/// and Delete do nothing while it is -1.
		/// </summary>
		private int lastSelRow = -1;
		private RiverSet riverSet;
		private COSFIM.Provider.BaseProvider provider;

		public MessageForm() {
			InitializeComponent();

			// Item data holds each MessageType's integer value as a string, and
			// EditorValue.ItemData makes that string the cell value. sheet_CellChanged converts it
			// back to the enum, and PaintCell matches it to pick the icon at the same index, so
			// imageList order must follow enum order.
			ImageComboCellType imgComboCell = new ImageComboCellType(this.imageList);                        
			Array itemEnum = Enum.GetValues(typeof(COSFIMSimulator.Data.MessageType));                        
			imgComboCell.Items = new string[itemEnum.Length];                        
			imgComboCell.ItemData = new string[itemEnum.Length];                        
			for(int i = 0; i < itemEnum.Length; i++) {                            
			    imgComboCell.Items[i] = itemEnum.GetValue(i).ToString();                            
			    imgComboCell.ItemData[i] = ((int)itemEnum.GetValue(i)).ToString();                        
			}                        
			imgComboCell.EditorValue = EditorValue.ItemData;                        
			this.sheet.ActiveSheet.Columns[0].CellType = imgComboCell; 
			
			DataBinding();
		}

		#region Event Handler
		
		private void button_Save_Click(object sender, EventArgs e) {
			FolderBrowserDialog folder = new FolderBrowserDialog();
			folder.Description = "메시지 파일을 저장할 폴더를 선택 합니다.";
			// The last used folder is kept in settings and shared by save and load.
			folder.SelectedPath = COSFIMSimulatorAdmin.Properties.Settings.Default.messageSaveFolder;
			if(folder.ShowDialog() == DialogResult.OK) {
				COSFIMSimulatorAdmin.Properties.Settings.Default.messageSaveFolder = folder.SelectedPath;
				// The file name is fixed and matches the load dialog's filter.
				var stream = (TextStreamWriter)DRARODOR.IO.StreamWriter.Open(System.IO.Path.Combine(folder.SelectedPath, "message.txt"));
				// 메시지마다 CRLF 로 끝냅니다: 불러오기와 시뮬레이터는 CRLF 로 나누고, 설명 안의 줄바꿈은 \n 으로 남습니다.
				System.Text.StringBuilder text = new System.Text.StringBuilder();
				foreach(COSFIMSimulator.Data.Message message in this.messageList) text.Append(message.ToString()).Append("\r\n");
				stream.Write(text.ToString());
			}
		}

		private void button_Load_Click(object sender, EventArgs e) {
			SaveLoadManager load = new SaveLoadManager();
			load.Title = "메시지 파일을 불러 옵니다.";
			load.Filter = "메시지 파일(message.txt)|message.txt";
			load.InitialDirectory = COSFIMSimulatorAdmin.Properties.Settings.Default.messageSaveFolder;
			if(load.Load()) {
				COSFIMSimulatorAdmin.Properties.Settings.Default.messageSaveFolder = System.IO.Path.GetDirectoryName(load.FileName);
				var stream = (TextStreamReader)DRARODOR.IO.StreamReader.Open(load.FileName);
				// Empty entries are removed, so a trailing CRLF or blank lines produce no message.
				this.messageList.Parse(stream.Read().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
				DataBinding();
			}
		}

		/// <summary>
		/// Resizes messageList to the spinner value. Growing from 2 to 5 adds three messages, each
		/// holding the single dam code "0000000".
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, EventArgs e) {
			if(numericUpDown.Value > messageList.Count) {
				int count = (int)numericUpDown.Value - messageList.Count;
				for(int i = 0; i < count; i++) { 
					COSFIMSimulator.Data.Message newItem = new COSFIMSimulator.Data.Message();
					newItem.DamCodeList.Add("0000000");
					messageList.Add(newItem);
				}
			} else {
				// A drop of exactly one removes only the last message. A larger drop removes items
				// at index Value repeatedly; e.g. from 5 messages to Value 2, three removals at
				// index 2 leave the first 2 items.
				if((numericUpDown.Value + 1) == messageList.Count) { 
					messageList.RemoveAt(messageList.Count - 1);
				} else {				
					int diffIndex = (int)numericUpDown.Value - 1;
					int max = messageList.Count - 1;
					for(int i = diffIndex; i < max; i++) {
						messageList.RemoveAt(diffIndex + 1); 
					}
				}
			}

			// Rebinding refreshes the rows and the spinner text from the list.
			DataBinding();
		}

		/// <summary>
		/// Writes one edited cell back to the message in the same row. Header cells (-1) are
		/// ignored.
		/// </summary>
		private void sheet_CellChanged(object sender, SheetViewEventArgs e) {
			if((e.Row == -1) || (e.Column == -1)) {
				return;
			}

			switch(e.Column) {
					case 0:
						messageList[e.Row].Type = (COSFIMSimulator.Data.MessageType)Convert.ToInt32(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
						break;
					case 1:
						messageList[e.Row].Time.Date = Convert.ToDateTime(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
						break;
					case 2:
						messageList[e.Row].Title = sheet.ActiveSheet.Cells[e.Row, e.Column].Value.ToString();
						break;
					case 3:
						// Columns 3 to 5 are button cells, so their data lives in the cell Note
						// rather than in Value.
						messageList[e.Row].Desc = sheet.ActiveSheet.Cells[e.Row, e.Column].Note;
						break;
					case 4: 
						// The note "A,B" yields two codes. An empty note yields one empty code,
						// because Split on an empty string returns a single empty element.
						string[] damCodes = sheet.ActiveSheet.Cells[e.Row, e.Column].Note.Split(',');
						messageList[e.Row].DamCodeList.Clear();
						foreach(string damCode in damCodes) { 
							messageList[e.Row].DamCodeList.Add(damCode);
						}
						break;
					case 5: 
						messageList[e.Row].FileSeqNo = sheet.ActiveSheet.Cells[e.Row, e.Column].Note;
						break;
			}
		}

		private void sheet_CellClick(object sender, CellClickEventArgs e) {
			lastSelRow = e.Row;
		}

		/// <summary>
		/// On OK, each dialog's result goes into both the message and the cell Note, keeping the
		/// grid in step without a rebind. Setting lastSelRow here makes Insert and Delete target
		/// this row.
		/// </summary>
		private void sheet_ButtonClicked(object sender, EditorNotifyEventArgs e) {
			if((e.Row == -1) || (e.Column == -1)) {
				return;
			}

			lastSelRow = e.Row;

			Cell cell = sheet.ActiveSheet.Cells[e.Row, e.Column];
			switch(e.Column) { 
					case 3:
						DescForm descForm = new DescForm();
						descForm.Description = cell.Note;
						if(descForm.ShowDialog() == DialogResult.OK) { 
							cell.Note = descForm.Description;
							messageList[e.Row].Desc = descForm.Description;
						}
						break;
					case 4:
						DamCodeForm damCodeForm = new DamCodeForm();
						damCodeForm[0] = riverSet;
						damCodeForm.DamCodeList = messageList[e.Row].DamCodeList;
						if(damCodeForm.ShowDialog() == DialogResult.OK) { 
							messageList[e.Row].DamCodeList.Clear();
							foreach(string damCode in damCodeForm.DamCodeList) { 
								messageList[e.Row].DamCodeList.Add(damCode);
							}
							// Comma-joined, the same format that sheet_CellChanged and DataBinding
							// use.
							cell.Note = string.Join(",", messageList[e.Row].DamCodeList.ToArray());
						}
						break;
					case 5:
						AttachForm attachForm = new AttachForm();
						attachForm[0] = provider;
						attachForm.FileSeqNo = messageList[e.Row].FileSeqNo;
						if(attachForm.ShowDialog() == DialogResult.OK) { 
							messageList[e.Row].FileSeqNo = attachForm.FileSeqNo;
							cell.Note = attachForm.FileSeqNo;
						}
						break;
			}
		}

		#endregion

		#region Private Method

		/// <summary>
		/// CellChanged is detached so these writes are not copied back into messageList. The
		/// finally block reattaches it even if a write throws.
		/// </summary>
		private void DataBinding() {
			try {
				sheet_Sheet1.CellChanged -= sheet_CellChanged;
				sheet.ActiveSheet.RowCount = messageList.Count;
				for(int i = 0; i < messageList.Count; i++) {
					sheet.ActiveSheet.Cells[i, 0].Value = ((int)messageList[i].Type).ToString();
					sheet.ActiveSheet.Cells[i, 1].Value = messageList[i].Time.Date;
					sheet.ActiveSheet.Cells[i, 2].Value = messageList[i].Title;
					sheet.ActiveSheet.Cells[i, 3].Note = messageList[i].Desc;
					sheet.ActiveSheet.Cells[i, 4].Note = string.Join(",", messageList[i].DamCodeList.ToArray());
					sheet.ActiveSheet.Cells[i, 5].Note = messageList[i].FileSeqNo;
				}

				numericUpDown.Text = messageList.Count.ToString();
			} catch(Exception) {
			} finally {
				sheet_Sheet1.CellChanged += sheet_CellChanged;
			}
		}

		#endregion

		/// <summary>
		/// Index 0 takes the river set and index 1 the provider. Other indexes are ignored, and a
		/// value of the wrong type is stored as null by the as cast.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index] {
			get { return base[index]; }
			set { 
				switch(index) {
					case 0:
						riverSet = value as RiverSet;
						break;
					case 1:
						this.provider = value as COSFIM.Provider.BaseProvider;
						break;
				}
			} 
		}

		private void button_List_Click(object sender, EventArgs e) {
			MessageFileForm form = new MessageFileForm();
			form[0] = this.provider;
			form.ShowDialog();
		}

		/// <summary>
		/// Inserts a default message before the selected row. With 4 messages and Value 4, the
		/// insert makes Count 5 and Value++ makes Value 5. numericUpDown_ValueChanged then finds
		/// Value not above Count and Value+1 not equal to Count, and its loop runs from 4 to 4, so
		/// nothing more is added or removed.
		/// </summary>
		private void button_Insert_Click(object sender, EventArgs e) {
			if(this.lastSelRow != -1) {
				COSFIMSimulator.Data.Message newItem = new COSFIMSimulator.Data.Message();
				newItem.DamCodeList.Add("0000000");
				messageList.Insert(lastSelRow, newItem);
				numericUpDown.Value++;
				DataBinding();
			}
		}

		/// <summary>
		/// Refusing when one message remains keeps the list non-empty and keeps Value-- above the
		/// spinner minimum of 1. After RemoveAt, Value-- leaves Count equal to Value, so the
		/// ValueChanged handler removes nothing further.
		/// </summary>
		private void button_Delete_Click(object sender, EventArgs e) {
			if(this.messageList.Count == 1) {
				return;
			}
			if(lastSelRow >= this.messageList.Count) {
				DRARODOR.Util.InfoMessage("더이상 제거할 Row 가 존재하지 않습니다.");
				return;
			}
			if(this.lastSelRow != -1) {				
				messageList.RemoveAt(lastSelRow);				
				numericUpDown.Value--;
				DataBinding();
			}
		}

		/// <summary>
		/// A combo cell that draws the selected type's icon over the painted combo.
		/// </summary>
		private class ImageComboCellType : ComboBoxCellType {
			public ImageComboCellType(ImageList imageList) {
				this.ImageList = imageList;
			}

			public override void PaintCell(Graphics g, Rectangle r,
				FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor) {

				base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
				if(this.ImageList != null) {
					for(int i = 0; i < this.ItemData.Length; i++) {
						// Compares the cell value with each item data string and draws the image
						// at the first matching index, inset by one pixel.
						if(this.ItemData[i] == value.ToString()) {
							g.DrawImage(this.ImageList.Images[i], r.Location.X + 1, r.Location.Y + 1);
							break;
						}
					}
				}
			}
		}
	}

}
