/*
 * Finds the SMPlayer and VLC install folders, keeps them in the shared ClassDataset.smppath and
 * ClassDataset.vlcpath fields, and stores them in the application settings. Each check starts from
 * the saved folder and tests for the player's executable with ClassHelp.MyFileExists, passing
 * 5000. If the saved folder is empty or the executable is not found, it searches the machine's
 * Uninstall registry keys instead. A folder found in the registry is written back to the settings
 * and saved, so later runs can skip the search. The registry lookups return an empty string when
 * nothing matches.
 */
using System;
using System.IO;

namespace PlaylistEditor
{
    class ClassCheckPlayer
    {
        /// <summary>
        /// Loads both saved folders and replaces each one whose executable is not found with the
        /// registry result, which may be empty. It returns nothing and leaves clearing stale
        /// settings to the Check methods.
        /// </summary>
        public static void SetPlayerPath()
        {
            ClassDataset.vlcpath = Properties.Settings.Default.vlcpath;
            ClassDataset.smppath = Properties.Settings.Default.smppath;
            if (!ClassHelp.MyFileExists(ClassDataset.smppath + @"\smplayer.exe", 5000))
            {
                ClassDataset.smppath = GetSMPPath();
            }
            if (!ClassHelp.MyFileExists(ClassDataset.vlcpath + @"\vlc.exe", 5000))
            {
                ClassDataset.vlcpath = GetVlcPath();
            }
        }

        /// <summary>
        /// Returns false only when no SMPlayer folder can be resolved. If the saved folder holds
        /// smplayer.exe, it returns true without searching the registry. If that file is missing
        /// and the registry search also finds nothing, it clears the setting and returns false. If
        /// the saved folder is empty, the result depends only on the registry search.
        /// </summary>
        public static bool CheckSMP()
        {
            bool ret = true;
            ClassDataset.smppath = Properties.Settings.Default.smppath;
            if (!string.IsNullOrEmpty(ClassDataset.smppath))
            {
                if (!ClassHelp.MyFileExists(ClassDataset.smppath + @"\smplayer.exe", 5000))
                {
                    ClassDataset.smppath = GetSMPPath();
                    if (string.IsNullOrEmpty(ClassDataset.smppath))
                    {
                        // Once the stale setting is cleared, the next call takes the empty-path
                        // branch and goes straight to the registry instead of probing the old
                        // folder again.
                        Properties.Settings.Default.smppath = "";
                        Properties.Settings.Default.Save();
                        return false;
                    }
                }
            }
            else
            {
                ClassDataset.smppath = GetSMPPath();
                if (string.IsNullOrEmpty(ClassDataset.smppath))
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Works like CheckSMP, but tests for vlc.exe and uses the VLC setting and the VLC registry
        /// search.
        /// </summary>
        public static bool CheckVLC()
        {
            bool ret = true;
            ClassDataset.vlcpath = Properties.Settings.Default.vlcpath;
            if (!string.IsNullOrEmpty(ClassDataset.vlcpath))
            {
                if (!ClassHelp.MyFileExists(ClassDataset.vlcpath + @"\vlc.exe", 5000))
                {
                    ClassDataset.vlcpath = GetVlcPath();
                    if (string.IsNullOrEmpty(ClassDataset.vlcpath))
                    {
                        Properties.Settings.Default.vlcpath = "";
                        Properties.Settings.Default.Save();
                        return false;
                    }
                }
            }
            else
            {
                ClassDataset.vlcpath = GetVlcPath();
                if (string.IsNullOrEmpty(ClassDataset.vlcpath))
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }

        public static string GetSMPPath()
        {
            // https://stackoverflow.com/questions/3096754/check-if-installed-programm-is-available-in-registry-c-sharp-asp-net
            string[] uninstallRegistryKeys = { "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall" };
            // Any exception during the search, such as a key that cannot be opened or a matched
            // entry without the expected value, ends the whole search with an empty string. The
            // remaining keys are not tried.
            try
            {
                // The 64-bit registry view reads the native Uninstall key without redirection, and
                // the WOW6432Node key listed second then covers 32-bit installs.
                using (var regParentKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
                {
                    {
                        for (int keyIndex = 0; keyIndex < uninstallRegistryKeys.Length; keyIndex++)
                        {
                            using (var regKey = regParentKey.OpenSubKey(uninstallRegistryKeys[keyIndex]))
                            {
                                foreach (string subKeyName in regKey.GetSubKeyNames())
                                {
                                    using (var subKey = regKey.OpenSubKey(subKeyName))
                                    {
                                        var oDisplayName = subKey.GetValue("DisplayName");
                                        // The match is case-sensitive and anchored at the start of
                                        // DisplayName. The first matching subkey returned by
                                        // GetSubKeyNames wins.
                                        if (oDisplayName != null && oDisplayName.ToString().StartsWith("SMPlayer"))
                                        {
                                            // The folder is taken from the DisplayIcon value,
                                            // treated as a file path. For example,
                                            // C:\Programs\SMPlayer\smplayer.exe gives
                                            // C:\Programs\SMPlayer.
                                            FileInfo fi = new FileInfo(subKey.GetValue("DisplayIcon").ToString());
                                            string ret = fi.DirectoryName;
                                            Properties.Settings.Default.smppath = ret;
                                            Properties.Settings.Default.Save();
                                            return ret;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetVlcPath()
        {
            // https://stackoverflow.com/questions/3096754/check-if-installed-programm-is-available-in-registry-c-sharp-asp-net
            string[] uninstallRegistryKeys = { "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall" };
            // As in GetSMPPath, any exception stops the search and returns an empty string.
            try
            {
                using (var regParentKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
                {
                    {
                        for (int keyIndex = 0; keyIndex < uninstallRegistryKeys.Length; keyIndex++)
                        {
                            using (var regKey = regParentKey.OpenSubKey(uninstallRegistryKeys[keyIndex]))
                            {
                                foreach (string subKeyName in regKey.GetSubKeyNames())
                                {
                                    using (var subKey = regKey.OpenSubKey(subKeyName))
                                    {
                                        var oDisplayName = subKey.GetValue("DisplayName");
                                        // Upper-casing makes the test case-insensitive, and it
                                        // matches "VLC" anywhere in the name, so the first entry
                                        // containing vlc in any casing is taken.
                                        if (oDisplayName != null && oDisplayName.ToString().ToUpper().Contains("VLC"))
                                        {
                                            // Unlike the SMPlayer lookup, the folder is the
                                            // InstallLocation value used as it stands. CheckVLC
                                            // and SetPlayerPath later append \vlc.exe to it.
                                            string ret = subKey.GetValue("InstallLocation").ToString();
                                            Properties.Settings.Default.vlcpath = ret;
                                            Properties.Settings.Default.Save();
                                            return ret;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
    }
}
