// Stand-in for COSFIM.UpDater.exe, the program updater that the main program downloads as
// http://update.example/COSFIM.UpDater.zip, unpacks into C:\COSFIM\GUI\TEMP\ and starts with the
// name of its own exe before it ends itself (ControlForm.UpDate). The real updater is not in the
// tree; this one only reports what it was asked to update: it prints the request and appends it to
// UpDater.log beside itself.
using System;
using System.IO;

static class UpDater
{
    static int Main(string[] args)
    {
        string line = string.Format("COSFIM.UpDater {0:yyyy-MM-dd HH:mm:ss} update \"{1}\"", DateTime.Now, string.Join(" ", args));
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpDater.log"), line + Environment.NewLine);
        return 0;
    }
}
