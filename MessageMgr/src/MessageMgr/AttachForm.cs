/*
 * Lets the user add, replace, re-describe or delete one attachment row of the DUBIMTATTACHBINFL
 * table. A caller first assigns a BaseProvider through the indexer and then sets FileSeqNo, which
 * loads the stored list into the combo and may select an entry. Choosing an entry fills the name
 * and description and switches the upload button to apply mode, while choosing a file switches it
 * back. Uploading zips the chosen file to a fixed temp path, checks the zipped size, sends it
 * through the provider and then writes the description and file name.
 */
using System;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;
using DRARODOR.Compress;
using COSFIM.Provider;
using Exception = System.Exception;

namespace MessageMgr
{
	class AttachForm : BaseForm
	{
		/// <summary>
		/// Every upload compresses into this one path, which is then measured and handed to the
		/// provider.
		/// </summary>
		private const string zipPath = @"C:\COSFIM\GUI\TEMP\attach.zip";

		private System.ComponentModel.IContainer components;
		private DRARODOR.Controls.Default.DefaultButton button_Cancel;
		private DRARODOR.Controls.Default.DefaultButton button_UpLoad;
		private System.Windows.Forms.TextBox textBox_History;
		private DRARODOR.Controls.Default.DefaultLabel label1;
		private DRARODOR.Controls.Default.DefaultButton button_FilePath;
		private System.Windows.Forms.TextBox textBox_FilePath;
		private DRARODOR.Controls.Default.DefaultLabel label2;
		private System.Windows.Forms.ToolTip toolTip1;
		private DRARODOR.Controls.Default.DefaultButton button_Delete;
		private System.Windows.Forms.ComboBox comboBox1;
		private DRARODOR.Controls.Default.DefaultLabel label3;

		/// <summary>
		/// SEQNO of the attachment being edited; null or empty means a new row. It is set by
		/// FileSeqNo, by combo selection, or by UpLoad when it creates a key.
		/// </summary>
		private string fileSeqNo;
		private BaseProvider provider;
		/// <summary>
		/// Reset before each UpLoad call and read right after it; UpLoad sets it on a compression
		/// failure or an exception.
		/// </summary>
		private bool upLoadFailed;

		#region Dispose - Dispose에 필요한 코드를 정리합니다.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.button_Cancel = new DRARODOR.Controls.Default.DefaultButton();
			this.button_UpLoad = new DRARODOR.Controls.Default.DefaultButton();
			this.textBox_History = new System.Windows.Forms.TextBox();
			this.label1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.button_FilePath = new DRARODOR.Controls.Default.DefaultButton();
			this.textBox_FilePath = new System.Windows.Forms.TextBox();
			this.label2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_Delete = new DRARODOR.Controls.Default.DefaultButton();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label3 = new DRARODOR.Controls.Default.DefaultLabel();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(360, 92);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 4;
			this.button_Cancel.Text = "닫기";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancal_Click);
			// 
			// button_UpLoad
			// 
			this.button_UpLoad.Location = new System.Drawing.Point(198, 92);
			this.button_UpLoad.Name = "button_UpLoad";
			this.button_UpLoad.Size = new System.Drawing.Size(75, 23);
			this.button_UpLoad.TabIndex = 3;
			this.button_UpLoad.Text = "업로드";
			this.button_UpLoad.UseVisualStyleBackColor = true;
			this.button_UpLoad.Click += new System.EventHandler(this.button_UpLoad_Click);
			// 
			// textBox_History
			// 
			this.textBox_History.Location = new System.Drawing.Point(56, 12);
			this.textBox_History.Name = "textBox_History";
			this.textBox_History.Size = new System.Drawing.Size(379, 21);
			this.textBox_History.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "설명";
			// 
			// button_FilePath
			// 
			this.button_FilePath.Location = new System.Drawing.Point(360, 39);
			this.button_FilePath.Name = "button_FilePath";
			this.button_FilePath.Size = new System.Drawing.Size(75, 23);
			this.button_FilePath.TabIndex = 7;
			this.button_FilePath.Text = "파일";
			this.button_FilePath.UseVisualStyleBackColor = true;
			this.button_FilePath.Click += new System.EventHandler(this.button_FilePath_Click);
			// 
			// textBox_FilePath
			// 
			this.textBox_FilePath.Location = new System.Drawing.Point(56, 39);
			this.textBox_FilePath.Name = "textBox_FilePath";
			this.textBox_FilePath.Size = new System.Drawing.Size(298, 21);
			this.textBox_FilePath.TabIndex = 5;
			this.textBox_FilePath.TextChanged += new System.EventHandler(this.textBox_FilePath_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "파일";
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new System.Drawing.Point(279, 92);
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.Size = new System.Drawing.Size(75, 23);
			this.button_Delete.TabIndex = 3;
			this.button_Delete.Text = "삭제";
			this.button_Delete.UseVisualStyleBackColor = true;
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(56, 66);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(298, 20);
			this.comboBox1.TabIndex = 8;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(21, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "DB";
			// 
			// AttachForm
			// 
			this.AcceptButton = this.button_UpLoad;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(447, 128);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button_FilePath);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_FilePath);
			this.Controls.Add(this.textBox_History);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Delete);
			this.Controls.Add(this.button_UpLoad);
			this.Name = "AttachForm";
			this.Text = "첨부파일";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public AttachForm()
		{
			InitializeComponent();
		}

		#region - Event

		#region Form Events
		#endregion

		#region Control Events

		#region Button
		/// <summary>
		/// Does nothing without a file path; otherwise it uploads or applies, then closes with OK
		/// unless UpLoad flagged a failure.
		/// </summary>
		private void button_UpLoad_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.textBox_FilePath.Text))
			{
				return;
			}
			// With the label "적용", an existing attachment was selected and unchanged, so only the
			// description and name update below run.
			if (this.button_UpLoad.Text == "업로드")
			{
				this.upLoadFailed = false;
				this.UpLoad();
				if (this.upLoadFailed)
				{
					return;
				}
			}
			else
			{
				// Unlike the other statements, this passes values as ? parameters instead of
				// formatting them into the SQL; only the file name part of the path is stored.
				this.provider.SingleUpdateQuery("update DUBIMTATTACHBINFL set HISTORY = ?, FLNM = ? where SEQNO = ?", this.textBox_History.Text, System.IO.Path.GetFileName(this.textBox_FilePath.Text), this.fileSeqNo);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		/// <summary>
		/// Sets No, which replaces the Cancel result the designer gave this button.
		/// </summary>
		private void button_Cancal_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}
		private void button_FilePath_Click(object sender, EventArgs e)
		{
			SaveLoadManager slm = new DRARODOR.SaveLoadManager();
			slm.Title = "업로드할 파일을 지정 합니다.";
			slm.Filter = "모든파일(*.*)|*.*";
			// Only a successful Load replaces the path, and through TextChanged that puts the form
			// back in upload mode.
			if (slm.Load())
			{
				this.textBox_FilePath.Text = slm.FileName;   
			}
		}
		private void button_Delete_Click(object sender, EventArgs e)
		{
			// No row is selected or loaded, so there is nothing to delete.
			if (this.fileSeqNo == null)
			{
				return;
			}
			if (MessageBox.Show("정말로 삭제 하시겠습니까?", "알림", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			// After a successful delete the key is cleared so nothing refers to the removed row.
			if (this.provider.SingleUpdateQuery(string.Format("delete from {0} where SEQNO = '{1}'", "DUBIMTATTACHBINFL", Quote(this.fileSeqNo))))
			{
				MessageBox.Show("삭제 완료!", "알림");
				this.fileSeqNo = null;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		#endregion
		#region TextBox
		private void textBox_FilePath_TextChanged(object sender, EventArgs e)
		{
			this.toolTip1.SetToolTip(this.textBox_FilePath, this.textBox_FilePath.Text);
			// Picking or typing a new path turns the button back to "업로드" so the file is zipped
			// and sent again; "적용" only rewrites the description and file name.
			this.button_UpLoad.Text = "업로드";
		}
		#endregion
		#region ComboBox
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting DataSource, DisplayMember and ValueMember can raise this event while
			// SelectedValue is still the whole row, before ValueMember applies; skip those calls.
			if (this.comboBox1.SelectedValue is System.Data.DataRowView)
			{
				return;
			}
			int selectedIndex = this.comboBox1.SelectedIndex;
			if (selectedIndex == -1)
			{
				return;
			}
			// The row index is taken straight from the combo, relying on the bound list order
			// matching the table's Rows order.
			System.Data.DataTable SenarioTable = this.comboBox1.DataSource as System.Data.DataTable;
			// Setting Text here fires TextChanged, which resets the button to 업로드; the 적용
			// assignment below must stay after these lines or the mode would be lost.
			this.textBox_FilePath.Text = SenarioTable.Rows[selectedIndex]["FLNM"].ToString();
			this.textBox_History.Text = SenarioTable.Rows[selectedIndex]["HISTORY"].ToString();
			this.fileSeqNo = this.comboBox1.SelectedValue.ToString();
			// Without a new file path, the upload button now only applies the edited description.
			this.button_UpLoad.Text = "적용";
		}
		#endregion

		#endregion

		#endregion

		#region - Private Function
		
		private void UpLoad()
		{
			string query = null;
			bool inserted = false;
			// An empty fileSeqNo means a new attachment: a SEQNO is created and a bare row
			// inserted first, because the later upload and update both address the row by that
			// key.
			if (string.IsNullOrEmpty(this.fileSeqNo))
			{
				// The generated key stays in fileSeqNo, so the upload, the update and any cleanup
				// all address the same row.
				this.fileSeqNo = this.provider.CreateAddSenarioSeqNo();
				query = string.Format("insert into {0}(SEQNO, REGDT) values('{1}', '{2}')", "DUBIMTATTACHBINFL", Quote(this.fileSeqNo), DateTime.Now.ToString("yyyyMMddHHmm"));
				this.provider.SingleUpdateQuery(query);
				inserted = true;
			}
			try
			{
				// The compressor takes a list of files; here it always holds the single chosen
				// path.
				string[] fileNames = new string[1];
				fileNames[0] = this.textBox_FilePath.Text;

				if (DRARODOR.Compress.ZipWrapper.Compress(fileNames, zipPath))
				{
					System.IO.FileInfo file = new System.IO.FileInfo(zipPath);
					// The limit applies to the zipped size: 3 * 1024 * 1024 = 3,145,728 bytes.
					if (file.Length > 3 * 1024 * 1024)
					{
						MessageBox.Show("파일의 용량이 3MB 이상 입니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						// The header row inserted above is removed again so an oversized file
						// leaves no empty record under the new SEQNO.
						if (inserted)
						{
							query = string.Format("delete from {0} where SEQNO = '{1}'", "DUBIMTATTACHBINFL", Quote(this.fileSeqNo));
							this.provider.SingleUpdateQuery(query);
						}
						return;
					}
					// Any exception from the send lands in the catch below, which sets
					// upLoadFailed.
					this.provider.AddSenarioFileUpLoad(this.fileSeqNo, zipPath);
				}
				else
				{
					MessageBox.Show("파일 압축에 실패했습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					this.upLoadFailed = true;
					return;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.StackTrace);
				this.upLoadFailed = true;
				return;
			}
			//서버에 올린 위치를 쿼리문에 저장
			query = string.Format("update {0} set HISTORY = '{1}', FLNM = '{2}' where SEQNO = '{3}'", "DUBIMTATTACHBINFL", Quote(this.textBox_History.Text), Quote(System.IO.Path.GetFileName(this.textBox_FilePath.Text)), Quote(this.fileSeqNo));
			// This is reached only after the zip was sent. It stores the description and the bare
			// file name, with quotes doubled by Quote.
			this.provider.SingleUpdateQuery(query);
		}

		private static string Quote(string value)
		{
			// Doubles single quotes so values can sit inside the quoted SQL literals; null passes
			// through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}

		#endregion

		#region - Properties

		/// <summary>
		/// The setter keeps the base storage and also caches the object as the provider, which
		/// becomes null if the object is not a BaseProvider.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
				// provider stays null until an object is assigned here; FileSeqNo and all database
				// calls need it first.
				this.provider = value as BaseProvider;
			}
		}

		public string FileSeqNo
		{
			get
			{
				return this.fileSeqNo;
			}
			set
			{
				// The list is reloaded and cleared on every set, so the combo reflects the
				// database before a value is selected.
				this.comboBox1.DataSource = this.provider.AddSenarioFileListDownLoad();
				this.comboBox1.DisplayMember = "FLNM";
				this.comboBox1.ValueMember = "SEQNO";
				// Clearing the selection makes the change handler return at index -1, so the text
				// boxes keep whatever they held before.
				this.comboBox1.SelectedIndex = -1;
				if (value == null)
				{
					return;
				}
				this.fileSeqNo = value;
				// Selecting by value can raise SelectedIndexChanged, which fills the text boxes
				// from the matching row and switches the button to 적용.
				this.comboBox1.SelectedValue = value;
			}
		}

		#endregion
	}
}
