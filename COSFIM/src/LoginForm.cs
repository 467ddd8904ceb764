/*
 * Implements a login dialog that builds a data provider from the chosen access mode, fills the
 * database list from that provider's data sources, and runs connect and login on a worker thread
 * while a progress form shows status. Changes to the server, database, ID or save checkbox update
 * a LoginData record, and SaveLoginInfo writes it to Login.txt when saving is enabled. The
 * constructor reads that file back to restore earlier choices. The Login class repeats the
 * connect-and-login step without UI, using the stored server and database indexes.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;

using Microsoft.International.Windows.Forms;

using COSFIM.Provider;

using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.Configuration;
using DRARODOR.Process;

namespace COSFIM
{
	public class LoginForm : FloatForm
	{
		/// <summary>
		/// Folder that holds Login.txt and DataBaseInfo.txt; the methods below spell out the same
		/// folder in literal paths instead of using this constant.
		/// </summary>
		internal const string SYSTEM_PATH = @"C:\COSFIM\GUI\SYSTEMFILE\";

		#region Consts

		private const string WEBDSS_URL = @"http://webdss.example/";
		#endregion
		#region Designer Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem_Log;
		private System.Windows.Forms.ImageList ImageList;
		private DRARODOR.Controls.Default.DefaultComboBox comboBox_DB;
		private System.Windows.Forms.ToolTip ToolTip;
		private DRARODOR.Controls.Default.DefaultButton button_ModifyPassword;
		private DRARODOR.Controls.Default.DefaultButton button_Accept;
		private DRARODOR.Controls.Default.DefaultButton button_Join;
		private System.Windows.Forms.LinkLabel linkLabel;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
		private DRARODOR.Controls.Default.DefaultComboBox comboBox_Server;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_LoginInfoSave;
		private System.Windows.Forms.PictureBox PictureBox;
		private DRARODOR.Controls.Default.DefaultTextBox textBox_PWD;
		private Microsoft.International.Windows.Forms.KoreanAutoCompleteTextBox textBox_ID;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel4;
		#endregion

		#region Components

		/// <summary>
		/// Mirrors the current server, database, ID and save choice, and is the only source
		/// SaveLoginInfo writes from.
		/// </summary>
		private LoginData loginData;
		/// <summary>
		/// Stays false while the constructor restores saved selections, so the server handler does
		/// not reset the database choice to the first entry during that restore.
		/// </summary>
		private bool isloginDataLoad;
		#endregion
		#region Variables

		/// <summary>
		/// Replaced each time the server combo changes, so connect and login use the provider built
		/// for the latest selection.
		/// </summary>
		private BaseProvider connector;
		private InternalThread inThread;
		private ProgressForm pForm;
		#endregion
		#region Properties

		public DRARODOR.Data.IDataObject Connector { get { return connector; } }
		#endregion
		#region Methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem_Log = new System.Windows.Forms.MenuItem();
			this.ImageList = new System.Windows.Forms.ImageList(this.components);
			this.comboBox_DB = new DRARODOR.Controls.Default.DefaultComboBox();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.button_ModifyPassword = new DRARODOR.Controls.Default.DefaultButton();
			this.button_Accept = new DRARODOR.Controls.Default.DefaultButton();
			this.button_Join = new DRARODOR.Controls.Default.DefaultButton();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.comboBox_Server = new DRARODOR.Controls.Default.DefaultComboBox();
			this.checkBox_LoginInfoSave = new DRARODOR.Controls.Default.DefaultCheckBox();
			this.textBox_PWD = new DRARODOR.Controls.Default.DefaultTextBox();
			this.textBox_ID = new Microsoft.International.Windows.Forms.KoreanAutoCompleteTextBox();
			this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
			this.PictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox_ID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem_Log});
			// 
			// menuItem_Log
			// 
			this.menuItem_Log.Index = 0;
			this.menuItem_Log.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.menuItem_Log.Text = "로그";
			this.menuItem_Log.Visible = false;
			this.menuItem_Log.Click += new System.EventHandler(this.menuItem_Log_Click);
			// 
			// ImageList
			// 
			this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
			this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList.Images.SetKeyName(0, "close_o.gif");
			this.ImageList.Images.SetKeyName(1, "close_d.gif");
			// 
			// comboBox_DB
			// 
			this.comboBox_DB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DB.Location = new System.Drawing.Point(144, 75);
			this.comboBox_DB.Name = "comboBox_DB";
			this.comboBox_DB.Size = new System.Drawing.Size(119, 20);
			this.comboBox_DB.TabIndex = 14;
			this.comboBox_DB.SelectedIndexChanged += new System.EventHandler(this.comboBox_DB_SelectedIndexChanged);
			// 
			// ToolTip
			// 
			this.ToolTip.AutoPopDelay = 5000;
			this.ToolTip.InitialDelay = 10;
			this.ToolTip.ReshowDelay = 100;
			// 
			// button_ModifyPassword
			// 
			this.button_ModifyPassword.BackColor = System.Drawing.Color.White;
			this.button_ModifyPassword.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_ModifyPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_ModifyPassword.Font = new System.Drawing.Font("굴림", 8.5F);
			this.button_ModifyPassword.ForeColor = System.Drawing.Color.Sienna;
			this.button_ModifyPassword.Location = new System.Drawing.Point(182, 146);
			this.button_ModifyPassword.Name = "button_ModifyPassword";
			this.button_ModifyPassword.Size = new System.Drawing.Size(79, 23);
			this.button_ModifyPassword.TabIndex = 21;
			this.button_ModifyPassword.Text = "비밀번호변경";
			this.ToolTip.SetToolTip(this.button_ModifyPassword, "비밀번호를 변경 합니다.");
			this.button_ModifyPassword.UseVisualStyleBackColor = false;
			this.button_ModifyPassword.Visible = false;
			this.button_ModifyPassword.Click += new System.EventHandler(this.button_ModifyPassword_Click);
			// 
			// button_Accept
			// 
			this.button_Accept.BackColor = System.Drawing.Color.White;
			this.button_Accept.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Accept.ForeColor = System.Drawing.Color.Sienna;
			this.button_Accept.Location = new System.Drawing.Point(182, 98);
			this.button_Accept.Name = "button_Accept";
			this.button_Accept.Size = new System.Drawing.Size(79, 23);
			this.button_Accept.TabIndex = 17;
			this.button_Accept.Text = "확인";
			this.ToolTip.SetToolTip(this.button_Accept, "로그인을 시도 합니다.");
			this.button_Accept.UseVisualStyleBackColor = false;
			this.button_Accept.Click += new System.EventHandler(this.button_Accept_Click);
			// 
			// button_Join
			// 
			this.button_Join.BackColor = System.Drawing.Color.White;
			this.button_Join.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Join.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Join.ForeColor = System.Drawing.Color.Sienna;
			this.button_Join.Location = new System.Drawing.Point(182, 122);
			this.button_Join.Name = "button_Join";
			this.button_Join.Size = new System.Drawing.Size(79, 23);
			this.button_Join.TabIndex = 19;
			this.button_Join.Text = "가입";
			this.ToolTip.SetToolTip(this.button_Join, "회원가입 창을 엽니다.");
			this.button_Join.UseVisualStyleBackColor = false;
			this.button_Join.Visible = false;
			this.button_Join.Click += new System.EventHandler(this.button_Join_Click);
			// 
			// linkLabel
			// 
			this.linkLabel.BackColor = System.Drawing.Color.White;
			this.linkLabel.Location = new System.Drawing.Point(108, 186);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(64, 16);
			this.linkLabel.TabIndex = 20;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "Web DSS";
			this.ToolTip.SetToolTip(this.linkLabel, "웹 DSS로 익스플로러 창을 엽니다.");
			this.linkLabel.Visible = false;
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// DefaultLabel2
			// 
			this.DefaultLabel2.AutoSize = true;
			this.DefaultLabel2.BackColor = System.Drawing.Color.White;
			this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel2.Location = new System.Drawing.Point(142, 61);
			this.DefaultLabel2.Name = "DefaultLabel2";
			this.DefaultLabel2.Size = new System.Drawing.Size(77, 12);
			this.DefaultLabel2.TabIndex = 11;
			this.DefaultLabel2.Text = "데이터베이스";
			this.ToolTip.SetToolTip(this.DefaultLabel2, "데이터 베이스 서버 서비스 이름을 지정 합니다.");
			// 
			// DefaultLabel1
			// 
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.BackColor = System.Drawing.Color.White;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(14, 61);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(81, 12);
			this.DefaultLabel1.TabIndex = 9;
			this.DefaultLabel1.Text = "서버접근 방법";
			this.ToolTip.SetToolTip(this.DefaultLabel1, "접속을 C/S 기반으로 할지, Oracle DataBase 로 할지 선택 합니다.");
			// 
			// comboBox_Server
			// 
			this.comboBox_Server.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Server.Location = new System.Drawing.Point(16, 75);
			this.comboBox_Server.Name = "comboBox_Server";
			this.comboBox_Server.Size = new System.Drawing.Size(120, 20);
			this.comboBox_Server.TabIndex = 13;
			this.comboBox_Server.SelectedIndexChanged += new System.EventHandler(this.comboBox_Server_SelectedIndexChanged);
			// 
			// checkBox_LoginInfoSave
			// 
			this.checkBox_LoginInfoSave.BackColor = System.Drawing.Color.Transparent;
			this.checkBox_LoginInfoSave.ForeColor = System.Drawing.Color.Sienna;
			this.checkBox_LoginInfoSave.Location = new System.Drawing.Point(69, 150);
			this.checkBox_LoginInfoSave.Name = "checkBox_LoginInfoSave";
			this.checkBox_LoginInfoSave.Size = new System.Drawing.Size(118, 18);
			this.checkBox_LoginInfoSave.TabIndex = 22;
			this.checkBox_LoginInfoSave.Text = "로그인 정보 저장";
			this.checkBox_LoginInfoSave.UseVisualStyleBackColor = false;
			this.checkBox_LoginInfoSave.CheckedChanged += new System.EventHandler(this.checkBox_LoginInfoSave_CheckedChanged);
			// 
			// textBox_PWD
			// 
			this.textBox_PWD.Location = new System.Drawing.Point(70, 124);
			this.textBox_PWD.Name = "textBox_PWD";
			this.textBox_PWD.PasswordChar = '*';
			this.textBox_PWD.Size = new System.Drawing.Size(100, 21);
			this.textBox_PWD.TabIndex = 16;
			// 
			// textBox_ID
			// 
			this.textBox_ID.FileName = "id.xml";
			this.textBox_ID.Location = new System.Drawing.Point(70, 100);
			this.textBox_ID.Name = "textBox_ID";
			this.textBox_ID.Size = new System.Drawing.Size(100, 21);
			this.textBox_ID.SupportType = Microsoft.International.Windows.SupportType.Korean;
			this.textBox_ID.TabIndex = 15;
			this.textBox_ID.TextChanged += new System.EventHandler(this.textBox_ID_TextChanged);
			this.textBox_ID.Click += new System.EventHandler(this.textBox_ID_Click);
			// 
			// DefaultLabel3
			// 
			this.DefaultLabel3.AutoSize = true;
			this.DefaultLabel3.BackColor = System.Drawing.Color.White;
			this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel3.Location = new System.Drawing.Point(14, 103);
			this.DefaultLabel3.Name = "DefaultLabel3";
			this.DefaultLabel3.Size = new System.Drawing.Size(41, 12);
			this.DefaultLabel3.TabIndex = 12;
			this.DefaultLabel3.Text = "아이디";
			// 
			// DefaultLabel4
			// 
			this.DefaultLabel4.AutoSize = true;
			this.DefaultLabel4.BackColor = System.Drawing.Color.White;
			this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel4.Location = new System.Drawing.Point(14, 127);
			this.DefaultLabel4.Name = "DefaultLabel4";
			this.DefaultLabel4.Size = new System.Drawing.Size(53, 12);
			this.DefaultLabel4.TabIndex = 10;
			this.DefaultLabel4.Text = "패스워드";
			// 
			// PictureBox
			// 
			this.PictureBox.Location = new System.Drawing.Point(253, 12);
			this.PictureBox.Name = "PictureBox";
			this.PictureBox.Size = new System.Drawing.Size(14, 14);
			this.PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox.TabIndex = 18;
			this.PictureBox.TabStop = false;
			this.PictureBox.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
			this.PictureBox.Click += new System.EventHandler(this.PictureBox_Click);
			this.PictureBox.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
			// 
			// LoginForm
			// 
			this.AcceptButton = this.button_Accept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::COSFIM.Shared.Properties.Resources.login;
			this.ClientSize = new System.Drawing.Size(280, 195);
			this.Controls.Add(this.comboBox_DB);
			this.Controls.Add(this.button_ModifyPassword);
			this.Controls.Add(this.comboBox_Server);
			this.Controls.Add(this.button_Accept);
			this.Controls.Add(this.button_Join);
			this.Controls.Add(this.checkBox_LoginInfoSave);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.PictureBox);
			this.Controls.Add(this.textBox_PWD);
			this.Controls.Add(this.textBox_ID);
			this.Controls.Add(this.DefaultLabel2);
			this.Controls.Add(this.DefaultLabel1);
			this.Controls.Add(this.DefaultLabel3);
			this.Controls.Add(this.DefaultLabel4);
			this.Menu = this.mainMenu;
			this.Name = "LoginForm";
			this.Text = "로그인";
			((System.ComponentModel.ISupportInitialize)(this.textBox_ID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public LoginForm()
		{
			try
			{
				InitializeComponent();
				textBox_ID.Load(@".\", "id.xml");
				PictureBox.Image = ImageList.Images[0];
				// Animates the window in over 500 ms before the selections are restored.
				DRARODOR.Win32.AnimateWindow(this.Handle, 500, 16);	
				// Server items must exist before GetLogInInfo selects one, because that selection
				// fires the handler that creates the connector and fills the database list.
				InitServerInfo();
				GetLogInInfo();
				isloginDataLoad = true;
			}
			catch (Exception ex)
			{
				TraceWriter(ex);
			}
		}
		/// <summary>
		/// Expects the ID and password in one string separated by '/', such as "user/pass"; on
		/// success the form closes with OK before it is ever shown.
		/// </summary>
		public LoginForm(string loginInfo) : this()
		{
			string[] info = loginInfo.Split('/');
			if(connector.Connect() && connector.Login(info[0], info[1]) == LoginCheck.Success)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		bool SetOracleReg()
		{
			return true;
		}
		void InitServerInfo()
		{
			comboBox_Server.Items.Add("WebService", 0); //웹서비스

			// SetOracleReg returns true, so only the presence of DataBaseInfo.txt decides whether
			// the Database mode is offered.
			if( SetOracleReg() && File.Exists(@"C:\COSFIM\GUI\SYSTEMFILE\DataBaseInfo.txt")) 
			{
				comboBox_Server.Items.Add("Database", 1); //데이터베이스
			}

			comboBox_Server.Items.Add("OffLine", 2); //오프라인
		}
		/// <summary>
		/// A missing file keeps the new LoginData's defaults; a parse failure partway keeps the
		/// fields read before it, e.g. ID and ServerIndex but not IsSaved.
		/// </summary>
		void GetLogInInfo()
		{
			this.loginData = new LoginData();

			string fileName = @"C:\COSFIM\GUI\SYSTEMFILE\Login.txt";
			if(File.Exists(fileName))
			{
				try
				{
					TextConfigManager manager = new TextConfigManager();
					manager.Read(fileName);
					loginData.ID = manager["ID"];
					loginData.ServerIndex = int.Parse(manager["ServerIndex"]);
					loginData.DataBaseIndex = int.Parse(manager["DataBaseIndex"]);
					loginData.IsSaved = bool.Parse(manager["IsSaved"]);
				}
				catch(Exception ex) { TraceWriter(ex); }
			}

			this.checkBox_LoginInfoSave.Checked = loginData.IsSaved;

			if(this.checkBox_LoginInfoSave.Checked == true)
			{
				// Selecting the server first refills comboBox_DB, so the saved database index can
				// be range-checked against the new list on the next line.
				this.comboBox_Server.SelectedValue = loginData.ServerIndex;
				if (loginData.DataBaseIndex < this.comboBox_DB.Items.Count) this.comboBox_DB.SelectedIndex = loginData.DataBaseIndex;
				this.textBox_ID.Text = loginData.ID;
			}
			else
			{
				// Index 1 is Database only when DataBaseInfo.txt exists; otherwise it is OffLine.
				this.comboBox_Server.SelectedIndex = 1;
				if (this.comboBox_DB.Items.Count > 1) this.comboBox_DB.SelectedIndex = 1; //1:실업무, 0:법인
				this.textBox_ID.Text = "Guest";
			}
		}
		void SaveLoginInfo()
		{
			// Writes only while saving is enabled, so clearing the checkbox leaves the last
			// written file unchanged.
			if (loginData.IsSaved)
			{
				string fileName = @"C:\COSFIM\GUI\SYSTEMFILE\Login.txt";
				TextConfigManager manager = new TextConfigManager();

				manager["ID"] = loginData.ID;
				manager["ServerIndex"] = loginData.ServerIndex.ToString();
				manager["DataBaseIndex"] = loginData.DataBaseIndex.ToString();
				manager["IsSaved"] = loginData.IsSaved.ToString();

				manager.Write(fileName);
			}
		}

		private void button_Accept_Click(object sender, EventArgs e)
		{
			this.AcceptLogin();
		}
		private void AcceptLogin()
		{
			try
			{
				SaveLoginInfo();
				// The progress form and worker are created once and reused on later attempts; only
				// the worker's Method is replaced.
				if (pForm == null)
					pForm = new ProgressForm();

				pForm.Text = "서버에 연결을 시도 합니다.";
				pForm.ShowDialog();
				pForm.Activate();

				if (inThread == null)
					inThread = new InternalThread(new MethodInvoker(this.Connect));
				else
					inThread.Method = new MethodInvoker(this.Connect);

				inThread.Start();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("다음의 이유로 로그인이 실패 파였습니다." + Environment.NewLine + ex.Message);
				TraceWriter(ex);
			}
		}
		/// <summary>
		/// Runs on the worker thread; the lock keeps overlapping attempts from connecting at the
		/// same time.
		/// </summary>
		private void Connect()
		{
			lock(this)
			{
				if (connector.Connect())
				{
					// Login reads the text boxes and closes the form, so it is marshalled onto the
					// UI thread.
					if (this.InvokeRequired)
						this.Invoke(new MethodInvoker(this.Login));
					else
						this.Login();
				}
				else
				{
					pForm.Text = "서버 연결 실패.";
					pForm.Value = 0;
				}
			}
		}
		private void Login()
		{
			try
			{
				// Each failure result shows its own message and resets the bar to 0; results not
				// listed leave the progress form unchanged.
				switch (connector.Login(this.textBox_ID.Text.Trim(), this.textBox_PWD.Text.Trim()))
				{
					case LoginCheck.Fail: //시스템오류
					case LoginCheck.Down:
						pForm.Text = "로그인 실패.";
						pForm.Value = 0;
						break;
					case LoginCheck.Success:
						try
						{
							// Unhooks progress updates before the form closes so the provider
							// stops writing to this form's progress dialog.
							connector.Progress -= this.ProviderProgress;

							this.DialogResult = DialogResult.OK;
							pForm.Owner = this;
							this.Close();
						}
						catch(Exception ex)
						{
							MessageBox.Show("메인 화면 생성이 실패 하였습니다." + Environment.NewLine + ex.Message);
						}

						break;
					case LoginCheck.NullID:
						pForm.Text = "로그인 실패 - 아이디가 존재하지 않습니다.";
						pForm.Value = 0;
						break;
					case LoginCheck.NullPW:
						pForm.Text = "로그인 실패 - 암호가 올바르지 않습니다.";
						pForm.Value = 0;
						break;
					case LoginCheck.NoAuth: 
						pForm.Text = "로그인 실패 - 로그인 권한이 없습니다.";
						pForm.Value = 0;
						break;
				}

				this.Activate();
				pForm.BringToFront();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("다음의 이유로 로그인이 실패 하였습니다." + Environment.NewLine + ex.Message);
				TraceWriter(ex);
			}
		}

		private void button_Join_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://webdss.example/Join.aspx");
			}
			catch(Exception ex)
			{
				TraceWriter(ex);
			}
		}
		private void button_ModifyPassword_Click(object sender, EventArgs e)
		{
			PasswordForm passwordForm = new PasswordForm();
			passwordForm.ShowDialog(this);
		}


		private void comboBox_Server_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Item values are 0 WebService, 1 Database and 2 OffLine, and are cast straight to
				// ProviderType.
				this.loginData.ServerIndex = this.comboBox_Server.SelectedItem.Value;
				this.comboBox_DB.Items.Clear();    //콤보박스를 모두 제거	
				//0 : 웹서비스, 1 : 데이터베이스, 2 : 오프라인
				connector = ProviderFactory.Create((ProviderType)this.comboBox_Server.SelectedItem.Value);
				// Each database item's value equals its position in DataSourceList, which is the
				// index later passed to SetDataSourceIndex.
				for (int i = 0; i < this.connector.DataSourceList.Count; i++ )
				{
					this.comboBox_DB.Items.Add(this.connector.DataSourceList[i].ServiceName, i);
				}

				// After loading, switching servers selects the first data source; during
				// construction GetLogInInfo chooses instead.
				if(isloginDataLoad && this.comboBox_DB.Items.Count > 0)
				{
					this.comboBox_DB.SelectedIndex = 0;
				}

				if (this.connector != null)
					this.connector.Progress += new EventHandler<ProgressEventArgs>(this.ProviderProgress);
			}
			catch(Exception ex)
			{
				TraceWriter(ex);
			}
			finally
			{
				SaveLoginInfo();
			}
			
		}
		private void ProviderProgress(object sender, ProgressEventArgs e)
		{
			if (this.pForm == null)
				return;

			this.pForm.Text = e.Message;
			this.pForm.Value = e.Percent;
			// Pumps pending messages so the progress form repaints while the provider is still
			// working.
			Application.DoEvents();
		}

		private void comboBox_DB_SelectedIndexChanged(object sender, EventArgs e)
		{

			// The database index is recorded and saved even if the provider rejects it.
			this.loginData.DataBaseIndex = this.comboBox_DB.SelectedIndex;
			try
			{
				this.connector.SetDataSourceIndex(this.comboBox_DB.SelectedIndex);
			}
			catch(Exception ex)
			{
				TraceWriter(ex);
			}
			finally
			{
				SaveLoginInfo();
			}
		}
		private void PictureBox_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.Hand;
				this.PictureBox.Image = this.ImageList.Images[1];
			}
			catch(Exception ex)
			{
				TraceWriter(ex);
			}
		}
		private void PictureBox_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.Arrow;
				this.PictureBox.Image = this.ImageList.Images[0];
			}
			catch(Exception ex)
			{
				TraceWriter(ex);
			}
		}
		private void PictureBox_Click(object sender, EventArgs e)
		{
			// Ends the dialog without setting DialogResult to OK.
			Dispose();
		}

		private void textBox_ID_TextChanged(object sender, EventArgs e)
		{
			// Every keystroke updates the ID and rewrites Login.txt when saving is enabled.
			this.loginData.ID = this.textBox_ID.Text;
			this.SaveLoginInfo();
		}
		private void textBox_ID_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter) this.button_Accept.PerformClick();
		}
		private void textBox_ID_Click(object sender, EventArgs e)
		{
			this.textBox_ID.SelectAll();
		}

		private void textBox_PWD_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter) this.button_Accept.PerformClick();
		}

		private void checkBox_LoginInfoSave_CheckedChanged(object sender, EventArgs e)
		{
			this.loginData.IsSaved = this.checkBox_LoginInfoSave.Checked;

			SaveLoginInfo();
		}

		private void linkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(WEBDSS_URL);
			}
			catch(Exception ex)
			{
				TraceWriter(ex);
			}
		}

		private void menuItem_Log_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}

	/// <summary>
	/// Logs in without a form, taking the server mode and data source from Login.txt as read in the
	/// constructor.
	/// </summary>
	public class Login
	{
		#region Components
    	
		private BaseProvider connector;
		private LoginData loginData;
		#endregion

		public Login()
		{
			GetLogInInfo();
		}

		/// <summary>
		/// Read errors are swallowed, so callers get either the stored values or the defaults of a
		/// new LoginData.
		/// </summary>
		internal LoginData GetLogInInfo()
		{
			this.loginData = new LoginData();

			string fileName = @"C:\COSFIM\GUI\SYSTEMFILE\Login.txt";
			if(File.Exists(fileName))
			{
				try
				{
					TextConfigManager manager = new TextConfigManager();
					manager.Read(fileName);
					loginData.ID = manager["ID"];
					loginData.ServerIndex = int.Parse(manager["ServerIndex"]);
					loginData.DataBaseIndex = int.Parse(manager["DataBaseIndex"]);
					loginData.IsSaved = bool.Parse(manager["IsSaved"]);
				}
				catch { }
			}

			return loginData;
		}

		/// <summary>
		/// Returns null when the connection fails, throws when the login result is anything but
		/// Success, and otherwise returns the connected provider.
		/// </summary>
		public BaseProvider Do(string id, string password)
		{
			connector = ProviderFactory.Create((ProviderType)this.loginData.ServerIndex);
			connector.SetDataSourceIndex(this.loginData.DataBaseIndex);

			if (connector.Connect())
			{
				if (connector.Login(id, password) != LoginCheck.Success)
					throw new Exception("로그인 실패!");

				return connector;
			}
			return null;
		}
	}
}
