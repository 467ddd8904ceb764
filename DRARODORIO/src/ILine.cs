/*
 * Read-only text and line array, shared by EntryDataReader and ReaderEventArgs.
 */
namespace DRARODOR.IO
{
	public interface ILine
	{
		string Line
		{
			get;
		}

		string[] Lines
		{
			get;
		}
	}
}
