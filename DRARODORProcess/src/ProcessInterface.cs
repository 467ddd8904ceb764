/*
 * Splits the process properties into progress, before-run and after-run views, which IAllProcess
 * combines for one implementing type.
 */
using System;


namespace DRARODOR.Process
{
	public interface IProgressProcess
	{
		int Percent{get;set;}
		string Description{get;set;}
	}


	public interface IBeforeProcess
	{
		string FileName{get;set;}
		DateTime StartTime{get;}
	}

	public interface IAfterProcess
	{
		int ExitCode{get;}
		bool HasExited{get;}
		DateTime ExitTime{get;}
	}


	public interface IAllProcess : IProgressProcess, IBeforeProcess, IAfterProcess
	{}
}
