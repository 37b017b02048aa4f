using System;
using System.IO;

namespace TunnDoc.Tests
{
    /// <summary>A new empty folder under the system's temp folder for one test's files.</summary>
    static class TestFolder
    {
        public static string Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tunndoc-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
