using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace COSFIM.Tests
{
    /// <summary>
    /// Folders of the checkout that the tests use, found from the test assembly (bin/tests).
    /// </summary>
    internal static class TestPaths
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));

        public static string NewTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cosfim-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
