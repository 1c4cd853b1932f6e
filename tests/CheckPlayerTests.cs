/*
 * Tests how ClassCheckPlayer finds the VLC and SMPlayer folders. Each test creates a folder
 * holding an empty exe, leaves one uninstall registry entry that points at it, sets the saved
 * setting, and then checks the result, ClassDataset's path and the setting. The static constructor
 * redirects Mono's registry and settings into a fresh temp directory before either is first read.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PlaylistEditor.Properties;
using Xunit;

namespace PlaylistEditor.Tests
{
    public class CheckPlayerTests
    {
        const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        static readonly string home = Path.Combine(Path.GetTempPath(), "playlist-editor-tests");

        // Mono reads these on first use: the tests get a registry and saved settings of their own.
        static CheckPlayerTests()
        {
            // Leftovers from an earlier run would give the tests stale registry entries and saved
            // paths.
            if (Directory.Exists(home))
            {
                Directory.Delete(home, true);
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(home, "registry"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
        }

        static string FolderWith(string exe)
        {
            // A new GUID each time keeps the saved folder and the registered folder of a single
            // test apart.
            var folder = Path.Combine(home, Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // The exe only has to exist, so an empty file is enough.
            File.WriteAllText(Path.Combine(folder, exe), "");
            return folder;
        }

        // Leaves one uninstall entry, or none when name is null.
        static void Register(string name, string valueName, string value)
        {
            // The false argument keeps a missing key from throwing.
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall, false);
            if (name != null)
            {
                using (var key = Registry.LocalMachine.CreateSubKey(Uninstall + @"\" + name))
                {
                    key.SetValue("DisplayName", name);
                    key.SetValue(valueName, value);
                }
            }
        }

        [Fact]
        public void RegisteredVlcIsFoundAndSaved()
        {
            var folder = FolderWith("vlc.exe");
            Register("VLC media player", "InstallLocation", folder);
            // An empty setting leaves the registry as the only place to find the folder.
            Settings.Default.vlcpath = "";

            Assert.True(ClassCheckPlayer.CheckVLC());
            Assert.Equal(folder, ClassDataset.vlcpath);
            Assert.Equal(folder, Settings.Default.vlcpath);
        }

        [Fact]
        public void SavedFolderHoldingTheExeIsKept()
        {
            var saved = FolderWith("vlc.exe");
            // The registry points at a different folder that also holds vlc.exe, yet the saved
            // folder is expected to win.
            Register("VLC media player", "InstallLocation", FolderWith("vlc.exe"));
            Settings.Default.vlcpath = saved;

            Assert.True(ClassCheckPlayer.CheckVLC());
            Assert.Equal(saved, ClassDataset.vlcpath);
        }

        [Fact]
        public void StaleSavedFolderIsReplacedByTheRegistrysOrCleared()
        {
            var registered = FolderWith("vlc.exe");
            Register("VLC media player", "InstallLocation", registered);
            // home holds only subfolders and no vlc.exe of its own, so this saved path counts as
            // stale.
            Settings.Default.vlcpath = home;

            Assert.True(ClassCheckPlayer.CheckVLC());
            Assert.Equal(registered, Settings.Default.vlcpath);

            // With no uninstall entry left and a stale setting, the check is expected to fail and
            // to clear the setting to "".
            Register(null, null, null);
            Settings.Default.vlcpath = home;

            Assert.False(ClassCheckPlayer.CheckVLC());
            Assert.Equal("", Settings.Default.vlcpath);
        }

        [Fact]
        public void SmplayerFolderIsTakenFromDisplayIcon()
        {
            var folder = FolderWith("smplayer.exe");
            // DisplayIcon holds the exe's full path, and the folder is expected to be its
            // directory.
            Register("SMPlayer", "DisplayIcon", Path.Combine(folder, "smplayer.exe"));
            Settings.Default.smppath = "";

            Assert.True(ClassCheckPlayer.CheckSMP());
            Assert.Equal(folder, ClassDataset.smppath);
        }
    }
}
