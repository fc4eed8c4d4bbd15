using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using ac.raltaRix;

namespace ac.Controls
{
    public static class Filesystem
    {
        public static string DataPathCommon
        {
            get; set;
        }

        public static string DataPath
        {
            get; set;
        }


        public static bool IsWinVistaOrHigher()
        {
            OperatingSystem OSInfo = Environment.OSVersion;
            return OSInfo.Platform == PlatformID.Win32NT && OSInfo.Version.Major >= 6;
        }

        /// <summary>
        /// This gets the COMMONuser config directory and creates it if it doesn't already exist
        /// </summary>
        public static string ApplicationDataPath()
        {
            string DataPath;
            // The path is worked out once and cached in DataPathCommon, so a value set from
            // outside takes precedence and later calls skip the OS check.
            if (string.IsNullOrEmpty(DataPathCommon))
            {
                DataPath = Application.StartupPath;

                // Before Vista, data stays in the install folder, so the folder already exists and
                // no licence copy happens.
                if (IsWinVistaOrHigher())
                {
                    DataPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar +
                                "GarlaVio" + System.IO.Path.DirectorySeparatorChar +
                                "raltaRix";
                }
                DataPathCommon = DataPath;    
            }
            else
            {
                DataPath = DataPathCommon;
            }

            // Any IO error is logged and the path is still returned, so callers may get a folder
            // that was never created.
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                    // The licence file is copied only when the common folder is first created; a
                    // licence added to the install folder later is not picked up here.
                    if (
                            (File.Exists(DataPath + Path.DirectorySeparatorChar + "License.key") == false) &&
                            (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "License.key"))
                       )
                    {
                        File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "License.key",
                                  DataPath + Path.DirectorySeparatorChar + "License.key");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "ApplicationDataPath", nameof(Filesystem));
            }
            return DataPath;
        }
        /// <summary>
        /// This gets the userconfig directory and creates it if it doesn't already exist
        /// </summary>
        public static string LocalApplicationDataPath()
        {
            string UCPath = "";

            try
            {
                // The path is cached in DataPath on the first call, the same way as
                // DataPathCommon.
                if (string.IsNullOrEmpty(DataPath))
                {
                    UCPath = Application.StartupPath;

                    if (Filesystem.IsWinVistaOrHigher())
                    {
                        string AppDataConfigPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + System.IO.Path.DirectorySeparatorChar +
                                                    "GarlaVio" + System.IO.Path.DirectorySeparatorChar +
                                                    "raltaRix";

                        UCPath = AppDataConfigPath;
                    }

                    DataPath = UCPath;
                }
                else
                {
                    UCPath = DataPath;
                }

                if (!Directory.Exists(UCPath))
                {
                    Directory.CreateDirectory(UCPath);

                    // Migration runs only on the call that creates the folder, so data written to
                    // the install folder later is never copied across.
                    Migrate(Application.StartupPath, UCPath);
                }

                // The seeding steps below run on every call but only copy a file when it is
                // missing here, so a user's edited copy is never overwritten.
                if (
                        (File.Exists(UCPath + Path.DirectorySeparatorChar + "Resource.json") == false) &&
                        File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Resource.json")
                   )
                {
                    File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "Resource.json",
                              UCPath + Path.DirectorySeparatorChar + "Resource.json");
                }

                if (
                        (File.Exists(UCPath + Path.DirectorySeparatorChar + "PrinterGroups.bin") == false) &&
                        File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "PrinterGroups.bin")
                   )
                {
                    File.Copy(Application.StartupPath + Path.DirectorySeparatorChar + "PrinterGroups.bin",
                             UCPath + Path.DirectorySeparatorChar + "PrinterGroups.bin");
                }

                // The config is read from the install folder's XMLConfig but stored in the user
                // folder's Config, under the same file name.
                if (
                    (File.Exists(UCPath + Path.DirectorySeparatorChar +
                                  "Config" + Path.DirectorySeparatorChar +
                                  "raltarix.xml") == false) &&
                    (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar +
                        "XMLConfig" + Path.DirectorySeparatorChar +
                        "raltarix.xml"))
                   )
                {
                    if (!Directory.Exists(UCPath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar))
                    {
                        Directory.CreateDirectory(UCPath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar);
                    }
                    File.Copy(Application.StartupPath + Path.DirectorySeparatorChar +
                                "XMLConfig" + Path.DirectorySeparatorChar +
                                "raltarix.xml",
                              UCPath + Path.DirectorySeparatorChar +
                              "Config" + Path.DirectorySeparatorChar +
                              "raltarix.xml");
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "LocalApplicationDataPath", nameof(Filesystem));
            }
            // Returns an empty string only when an exception is thrown before the path is
            // resolved.
            return UCPath;
        }


        /// <summary>
        /// Copies recursively and overwrites files that exist; each failure is logged and the copy
        /// carries on with the next entry.
        /// </summary>
        public static void CopyDirectory(string srcDir, string destDir)
        {
            DirectoryInfo dir = new DirectoryInfo(srcDir);

            if (!Directory.Exists(destDir))
            {
                try
                {
                    Directory.CreateDirectory(destDir);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", nameof(Filesystem));
                }
            }
            // Subdirectories are copied before files; the DirectoryInfo overload does files first,
            // and both give the same result.
            foreach (DirectoryInfo d in dir.GetDirectories())
            {
                try
                {
                    CopyDirectory(d.FullName, destDir + Path.DirectorySeparatorChar + d.Name);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", nameof(Filesystem));
                }
            }
            foreach (FileInfo f in dir.GetFiles())
            {
                try
                {
                    f.CopyTo(destDir + System.IO.Path.DirectorySeparatorChar + f.Name, true);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", nameof(Filesystem));
                }
            }
        }

        /// <summary>
        /// Unlike the string overload, the recursive calls here are not wrapped, so a failure in a
        /// subdirectory escapes to the caller.
        /// </summary>
        public static void CopyDirectory(DirectoryInfo srcDir, DirectoryInfo destDir)
        {
            if (!destDir.Exists)
            {
                try
                {
                    destDir.Create();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", nameof(Filesystem));
                }
            }
            FileInfo[] files = srcDir.GetFiles();

            foreach (FileInfo file in files)
            {
                try
                {
                    file.CopyTo(Path.Combine(destDir.FullName, file.Name), true);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", nameof(Filesystem));
                }
            }
            DirectoryInfo[] childDirs = srcDir.GetDirectories();

            foreach (DirectoryInfo childDir in childDirs)
                CopyDirectory(childDir, new DirectoryInfo(Path.Combine(destDir.FullName, childDir.Name)));
        }

        public static void MoveDirectory(string strSourceDir, string strDestDir, bool bDelSource)
        {
            if (Directory.Exists(strSourceDir))
            {
                // Directory.Move cannot cross volumes, so a different root falls back to copy and
                // optional delete; a move that fails on the same root is only logged and leaves
                // the source as it was.
                if (Directory.GetDirectoryRoot(strSourceDir) == Directory.GetDirectoryRoot(strDestDir))
                {
                    try
                    {
                        Directory.Move(strSourceDir, strDestDir);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, "", nameof(Filesystem));
                    }
                }
                else
                {
                    try
                    {
                        // When bDelSource is set, the source is deleted even if some file copies
                        // failed, because CopyDirectory only logs those failures.
                        CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));
                        if (bDelSource)
                            Directory.Delete(strSourceDir, true);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, "", nameof(Filesystem));
                    }
                }
            }
        }

        public static void MoveDirectory(string sourceDirectory, string destDirectory)
        {
            if (Directory.Exists(sourceDirectory))
            {
                try
                {
                    MoveDirectory_Recurse(sourceDirectory, destDirectory);
                    // The source tree is deleted only when the destination exists; files that
                    // failed to move inside MoveDirectory_Recurse are logged there and do not stop
                    // this delete.
                    if (Directory.Exists(destDirectory)) { Directory.Delete(sourceDirectory, true); }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "", nameof(Filesystem));
                }
            }
        }

        private static void MoveDirectory_Recurse(string sourceDirectory, string destDirectory)
        {
            try
            {
                DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDirectory);
                if (!Directory.Exists(destDirectory)) Directory.CreateDirectory(destDirectory);
                // Subdirectories are handled before files, so an error in a subdirectory is logged
                // inside its own call and this directory's files are still moved.
                if (sourceDirInfo.GetDirectories().Length > 0)
                {
                    foreach (DirectoryInfo subSourceDirInfo in sourceDirInfo.GetDirectories())
                    {
                        MoveDirectory_Recurse(subSourceDirInfo.FullName, destDirectory + Path.DirectorySeparatorChar + subSourceDirInfo.Name);
                    }
                }
                foreach (FileInfo fileInfo in sourceDirInfo.GetFiles())
                {
                    // MoveTo does not overwrite, so a file that already exists at the destination
                    // throws and ends this directory's pass after logging.
                    fileInfo.MoveTo(destDirectory + Path.DirectorySeparatorChar + fileInfo.Name);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", nameof(Filesystem));
            }
        }

        /// <summary>
        /// Copies, not moves, the known data subfolders from the install folder; any that do not
        /// exist there are skipped.
        /// </summary>
        private static void Migrate(string fromPath, string toPath)
        {
            try
            {
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Backups")) { CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Backups", toPath + System.IO.Path.DirectorySeparatorChar + "Backups"); }
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Config")) { CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Config", toPath + System.IO.Path.DirectorySeparatorChar + "Config"); }
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "FileParser")) { CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "FileParser", toPath + System.IO.Path.DirectorySeparatorChar + "FileParser"); }
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Formats")) { CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Formats", toPath + System.IO.Path.DirectorySeparatorChar + "Formats"); }
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Histories")) { CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Histories", toPath + System.IO.Path.DirectorySeparatorChar + "Histories"); }
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "LogFiles")) { CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "LogFiles", toPath + System.IO.Path.DirectorySeparatorChar + "LogFiles"); }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Migrate " + fromPath + " --> " + toPath, nameof(Filesystem));
            }
        }
    }
}
