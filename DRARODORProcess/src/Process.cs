/*
 * Wraps an external program as an abstract process whose Run drives a fixed sequence: a progress
 * event at zero, the before event, the subclass's PreProcess, launch, wait for exit, then the
 * after event and PostProcess. Every event receives the same ProcessEventArgs, which reads and
 * writes through to this instance. A nonzero exit code throws, so AfterProcess and PostProcess run
 * only on a zero exit.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;


namespace DRARODOR.Process
{
	public delegate void ProgressProcessEventHandler(object sender, IProgressProcess args);
	public delegate void BeforeProcessEventHandler(object sender, IBeforeProcess args);
	public delegate void AfterProcessEventHandler(object sender, IAfterProcess args);

	public abstract class Process : System.Diagnostics.Process, IAllProcess
	{
		private bool isRunning = false;
		private int percent =0;

		private string description=string.Empty;
	
		#region Public Event......

		[Description("프로세스를 실행 하기 전에 발생 합니다.")]
		public event BeforeProcessEventHandler BeforeProcess;

		[Description("프로세스가 종료 된 후 발생 합니다.")]
		public event AfterProcessEventHandler AfterProcess;
		
		[Description("프로세스가 종료 된 후 발생 합니다.")]
		public event ProgressProcessEventHandler ProgressProcess;
	

		#endregion Public Event

		/// <summary>
		/// Defaults launch through the shell, so no stream is redirected until UseShellExecute is
		/// set to false.
		/// </summary>
		public Process()
		{
			StartInfo.CreateNoWindow	= false;
			StartInfo.ErrorDialog		= true;
			EnableRaisingEvents			= true;
			StartInfo.UseShellExecute	= true;
		}

		protected abstract void PreProcess();
		protected abstract void PostProcess();
		 


		public virtual void Run()
		{
			isRunning = true;

			try
			{
				// One argument object serves all three events, so a handler that sets Percent or
				// Description changes this process's own values.
				ProcessEventArgs param = new ProcessEventArgs(this);
				
				param.Percent = 0;
				param.Description = "";
				
				this.OnProgressProcess(param);
				this.OnBeforeProcess(param);
			
				PreProcess();
				this.Start();
				// Asynchronous reads start only when redirection is on, because the Begin calls
				// need redirected streams.
				if(StartInfo.RedirectStandardOutput)
					BeginOutputReadLine();
				if(StartInfo.RedirectStandardError)
					BeginErrorReadLine();
				WaitForExit();
				isRunning = false;
				// For example, an exit code of 3 throws here with 3 in the message, and the
				// finally block still clears isRunning.
				if(ExitCode!=0)
					throw new Exception(string.Format("프로그램이 비정상 종료코드({0})로 종료되었습니다.", ExitCode));


				this.OnAfterProcess(param);

				PostProcess();
			}
			catch
			{
				throw;
			}
			finally
			{
				isRunning = false;
			}
		}

		/// <summary>
		/// Setting true launches through the shell with no redirection. Setting false redirects
		/// input, output and error together.
		/// </summary>
		public bool UseShellExecute
		{
			set
			{
				StartInfo.UseShellExecute	= value;
				StartInfo.RedirectStandardOutput	= !value;
				StartInfo.RedirectStandardInput		= !value;
				StartInfo.RedirectStandardError		= !value;
			}
		}
		
		public bool IsRunning
		{
			get
			{
				return isRunning;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		public void Kill()
		{
			try
			{
				base.Kill ();
				WaitForExit();
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}
		
		protected virtual void OnBeforeProcess(IBeforeProcess args)
		{
			if(BeforeProcess != null)
			{
				BeforeProcess(this, args);
			}
		}

		
		protected virtual void OnAfterProcess(IAfterProcess args)
		{
			if (AfterProcess != null)
			{
				AfterProcess(this, args);
			}
		}

		
		protected virtual void OnProgressProcess(IProgressProcess args)
		{
			if(ProgressProcess != null)
			{
				ProgressProcess(this, args);
			}
		}

		

		public string FileName
		{
			get
			{
				return StartInfo.FileName;
			}
			set
			{
				StartInfo.FileName = value;
			}
		}

		public int Percent
		{
			get
			{
				return percent;
			}
			set
			{
				percent = value;
			}
		}
		
		public string Description
		{
			get
			{
				return description ;
			}
			set
			{
				description  = value;
			}
		}
		
		public void ShowErrDialog()
		{
			DialogResult r = MessageBox.Show("모형수행이 실패 하였습니다.\n도스창을 보시겠습니까?"
				, "선택", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

			if(r == DialogResult.Yes)
			{
				// The /k switch keeps the command window open after it runs FileName again.
				System.Diagnostics.Process.Start("cmd", "/k \"" + FileName + "\"");
			}
		}
		/// <summary>
		/// These explicit members expose the inherited start, exit and timing values through the
		/// interfaces.
		/// </summary>
		DateTime IBeforeProcess.StartTime
		{
			get
			{
				return StartTime;
			}
		}

		int IAfterProcess.ExitCode
		{
			get
			{
				return ExitCode;
			}
		}
		
		bool IAfterProcess.HasExited
		{
			get
			{
				return HasExited;
			}
		}

		DateTime IAfterProcess.ExitTime
		{
			get
			{
				return ExitTime;
			}
		}

	}
}
