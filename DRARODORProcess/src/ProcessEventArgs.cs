/*
 * Event argument that holds a process and forwards every property to it. Reads show the process's
 * current state, and writes to FileName, Percent or Description change the process itself.
 */
using System;
using System.Windows.Forms;


namespace DRARODOR.Process
{
	public class ProcessEventArgs : EventArgs, IAllProcess
	{
		IAllProcess process = null;
		/// <summary>
		/// No null check is made, so a null process fails on the first property access.
		/// </summary>
		public ProcessEventArgs(IAllProcess process)
		{
			this.process = process;
		}
		public string FileName
		{
			get
			{
				return process.FileName;
			}
			set
			{
				process.FileName = value;
			}
		}
		
		public DateTime StartTime
		{
			get
			{
				return process.StartTime;
			}
		}

		public int ExitCode
		{
			get
			{
				return process.ExitCode;
			}
		}

		public bool HasExited
		{
			get
			{
				return process.HasExited;
			}
		}

		public DateTime ExitTime
		{
			get
			{
				return process.ExitTime;
			}
		}

		public int Percent
		{
			get
			{
				return process.Percent;
			}
			set
			{
				process.Percent = value;
			}
		}

		public string Description
		{
			get
			{
				return process.Description;
			}
			set
			{
				process.Description = value;
			}
		}
	}
}
