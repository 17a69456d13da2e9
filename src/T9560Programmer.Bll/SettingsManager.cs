/*
 * Keeps the user's Settings in a T9560Programmer folder under the per-user application data
 * folder, in the same encrypted format FileManager uses for configurations. The constructor makes
 * sure the folder exists and then loads the settings, falling back to a new empty Settings when
 * the file is missing or cannot be read. The class also gives the path of a working copy file in
 * that folder and formats the assembly version.
 */
using System;
using System.IO;
using T9560Programmer.Bll.Configuration;
using T9560Programmer.Bll.Files;

namespace T9560Programmer.Bll
{
    public class SettingsManager
    {
        private const string ApplicationName = "T9560Programmer";
        private const string ConfigurationWorkingCopyFileName = "T9560WorkingCopy.T9560";
        private const string VersionDelimiter = ".";
        private const string SettingsFileName = "Settings.settings";

        private Settings _settings;
        private FileManager _fileManager;

        public SettingsManager()
        {
            _fileManager = new FileManager(typeof(Settings));
            InitializeSettings();
        }

        private void InitializeSettings()
        {
            EnsureSettingsDirectoryExistance();

            // A failed read leaves _settings unassigned, so it is filled here.
            if (!TryGetSettingsFromFile())
            {
                _settings = new Settings();
            }
        }

        public Settings Settings
        {
            get { return _settings; }
        }

        public bool TrySaveSettings()
        {
            // Overwrites the file at the same path and relies on the folder the constructor
            // created.
            return _fileManager.TrySaveFile(GetSettingsFileName(), _settings);
        }

        private bool TryGetSettingsFromFile()
        {
            string fileName = GetSettingsFileName();

            if (File.Exists(fileName))
            {
                object temp;
                bool result = _fileManager.TryReadFile(fileName, out temp);

                if (result)
                {
                    _settings = (Settings)temp;
                }

                return result;
            }
            else
            {
                return false;
            }
        }

        private string GetSettingsPath()
        {
            // ApplicationData is the per-user roaming folder, so each Windows user account has its
            // own settings.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                ApplicationName);
        }

        public string GetSettingsFileName()
        {
            return Path.Combine(GetSettingsPath(),
                SettingsFileName);
        }

        private void EnsureSettingsDirectoryExistance()
        {
            string path = GetSettingsPath();

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Names a file in the same folder; IsWorkingCopy only checks whether that file exists.
        /// </summary>
        public string GetWorkingCopyFileName()
        {
            return Path.Combine(GetSettingsPath(),
                ConfigurationWorkingCopyFileName);
        }

        public bool IsWorkingCopy()
        {
            return File.Exists(GetWorkingCopyFileName());
        }

        public string GetApplicationVersion()
        {
            return GetApplicationVersion(false);
        }

        public string GetApplicationShortVersion()
        {
            return GetApplicationVersion(true);
        }

        private string GetApplicationVersion(bool onlyTwoNumbers)
        {
            // GetExecutingAssembly returns the assembly holding this class, so this is the Bll
            // library's version.
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            if (version != null)
            {
                var versionString = new System.Text.StringBuilder()
                    .Append(version.Major).Append(VersionDelimiter)
                    .Append(version.Minor);

                if (!onlyTwoNumbers)
                {
                    versionString.Append(VersionDelimiter)
                        .Append(version.Build);
                }

                return versionString.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
