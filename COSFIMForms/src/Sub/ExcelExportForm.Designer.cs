namespace COSFIM.Forms.Sub
{
    partial class ExcelExportForm
    {
        /// <summary>
        /// 필수 디자이너 변수
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (this.inThread != null)
            {
                this.inThread.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        private void InitializeComponent()
        {
            this.txtFileName = new DRARODOR.Controls.Default.DefaultTextBox();
            this.checkList = new System.Windows.Forms.CheckedListBox();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtFilePath = new DRARODOR.Controls.Default.DefaultTextBox();
            this.btnCancel = new DRARODOR.Controls.Default.DefaultButton();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.UltraGroupBox2 = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.btnDirectory = new DRARODOR.Controls.Default.DefaultButton();
            this.UltraGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.btnAllCheck = new DRARODOR.Controls.Default.DefaultButton();
            this.btnAllUncheck = new DRARODOR.Controls.Default.DefaultButton();
            this.btnOK = new DRARODOR.Controls.Default.DefaultButton();
            this.UltraGroupBox2.SuspendLayout();
            this.UltraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Location = new System.Drawing.Point(84, 52);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(312, 21);
            this.txtFileName.TabIndex = 5;
            this.txtFileName.MouseLeave += new System.EventHandler(this.txtFileName_Leave);
            // 
            // checkList
            // 
            this.checkList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkList.CheckOnClick = true;
            this.checkList.Location = new System.Drawing.Point(8, 20);
            this.checkList.Name = "checkList";
            this.checkList.Size = new System.Drawing.Size(424, 274);
            this.checkList.TabIndex = 0;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilePath.Location = new System.Drawing.Point(84, 27);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(312, 21);
            this.txtFilePath.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(387, 441);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "취 소";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(12, 28);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(61, 12);
            this.DefaultLabel1.TabIndex = 8;
            this.DefaultLabel1.Text = "파일경로 :";
            // 
            // UltraGroupBox2
            // 
            this.UltraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UltraGroupBox2.Controls.Add(this.txtFilePath);
            this.UltraGroupBox2.Controls.Add(this.txtFileName);
            this.UltraGroupBox2.Controls.Add(this.DefaultLabel1);
            this.UltraGroupBox2.Controls.Add(this.DefaultLabel2);
            this.UltraGroupBox2.Controls.Add(this.btnDirectory);
            this.UltraGroupBox2.ForeColor = System.Drawing.Color.Sienna;
            this.UltraGroupBox2.Location = new System.Drawing.Point(7, 349);
            this.UltraGroupBox2.Name = "UltraGroupBox2";
            this.UltraGroupBox2.Size = new System.Drawing.Size(444, 84);
            this.UltraGroupBox2.TabIndex = 5;
            this.UltraGroupBox2.TabStop = false;
            this.UltraGroupBox2.Text = "파일 속성";
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(12, 56);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(49, 12);
            this.DefaultLabel2.TabIndex = 8;
            this.DefaultLabel2.Text = "파일명 :";
            // 
            // btnDirectory
            // 
            this.btnDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirectory.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDirectory.Location = new System.Drawing.Point(404, 24);
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size(28, 23);
            this.btnDirectory.TabIndex = 3;
            this.btnDirectory.Text = "...";
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // UltraGroupBox1
            // 
            this.UltraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UltraGroupBox1.Controls.Add(this.btnAllCheck);
            this.UltraGroupBox1.Controls.Add(this.checkList);
            this.UltraGroupBox1.Controls.Add(this.btnAllUncheck);
            this.UltraGroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.UltraGroupBox1.Location = new System.Drawing.Point(7, 9);
            this.UltraGroupBox1.Name = "UltraGroupBox1";
            this.UltraGroupBox1.Size = new System.Drawing.Size(444, 336);
            this.UltraGroupBox1.TabIndex = 4;
            this.UltraGroupBox1.TabStop = false;
            this.UltraGroupBox1.Text = "출력 대상 선택";
            // 
            // btnAllCheck
            // 
            this.btnAllCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAllCheck.Location = new System.Drawing.Point(212, 304);
            this.btnAllCheck.Name = "btnAllCheck";
            this.btnAllCheck.Size = new System.Drawing.Size(104, 23);
            this.btnAllCheck.TabIndex = 3;
            this.btnAllCheck.Text = "모두 추가하기";
            this.btnAllCheck.Click += new System.EventHandler(this.btnAllCheck_Click);
            // 
            // btnAllUncheck
            // 
            this.btnAllUncheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllUncheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAllUncheck.Location = new System.Drawing.Point(328, 304);
            this.btnAllUncheck.Name = "btnAllUncheck";
            this.btnAllUncheck.Size = new System.Drawing.Size(104, 23);
            this.btnAllUncheck.TabIndex = 3;
            this.btnAllUncheck.Text = "모두 제거하기";
            this.btnAllUncheck.Click += new System.EventHandler(this.btnAllUncheck_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(319, 441);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(56, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확 인";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ExcelExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 472);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.UltraGroupBox2);
            this.Controls.Add(this.UltraGroupBox1);
            this.Controls.Add(this.btnOK);
            this.Name = "ExcelExportForm";
            this.Text = "엑셀 파일로 출력하기";
            this.UltraGroupBox2.ResumeLayout(false);
            this.UltraGroupBox2.PerformLayout();
            this.UltraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private DRARODOR.Controls.Default.DefaultTextBox txtFileName;
        private System.Windows.Forms.CheckedListBox checkList;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
        private DRARODOR.Controls.Default.DefaultTextBox txtFilePath;
        private DRARODOR.Controls.Default.DefaultButton btnCancel;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultGroupBox UltraGroupBox2;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private DRARODOR.Controls.Default.DefaultButton btnDirectory;
        private DRARODOR.Controls.Default.DefaultGroupBox UltraGroupBox1;
        private DRARODOR.Controls.Default.DefaultButton btnAllCheck;
        private DRARODOR.Controls.Default.DefaultButton btnAllUncheck;
        private DRARODOR.Controls.Default.DefaultButton btnOK;
    }
}
