using System;
using System.IO;

namespace T9560Programmer.Tests
{
    /// <summary>
    /// Points the application-data folder (XDG_CONFIG_HOME under Mono) at one temporary folder, so
    /// no test writes the real user's settings.
    /// </summary>
    internal static class TestFolders
    {
        private static readonly string Root = CreateRoot();

        private static string CreateRoot()
        {
            var root = Path.Combine(Path.GetTempPath(), "T9560Tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            return root;
        }

        public static string NewFile(string extension)
        {
            return Path.Combine(Root, Guid.NewGuid().ToString("N") + extension);
        }

        public static void UseTemporaryApplicationData()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
        }
    }
}
