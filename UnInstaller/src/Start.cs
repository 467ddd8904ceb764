using System;
using System.IO;

namespace UnInstaller
{
	public class Start
	{
		[STAThread]
		static void Main()
		{
			string GUID = null;
			StreamReader reader = null;
			try {
				reader = new StreamReader("guid.ini", System.Text.Encoding.Default);
				// Only the first line is used; CRLF is normalized first so a Windows line ending
				// leaves no trailing carriage return in it.
				string[] t = reader.ReadToEnd().Replace("\r\n", "\n").Split('\n');
				GUID = t[0];
			}catch {
			}finally
			{
				if (reader != null)
					reader.Close();
			}
	
			Guid productCode;
			// A missing file or unparsable text skips msiexec entirely; format "B" writes the code
			// wrapped in braces.
			if (GUID != null && Guid.TryParse(GUID, out productCode))
				System.Diagnostics.Process.Start("msiexec.exe",
				                                 "/i" + productCode.ToString("B"));
			
			System.Windows.Forms.Application.Exit();
		}
	}
}
