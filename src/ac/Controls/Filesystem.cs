/*
 * Resolves and prepares the program's data folders, and copies or moves folder trees.
 * ApplicationDataPath and LocalApplicationDataPath each compute a machine-wide or per-user folder
 * once and cache it in a static property. Each then creates the folder when it is missing and
 * seeds it from files beside the executable, with Migrate copying older subfolders into a newly
 * created local folder. The copy and move helpers recurse through subfolders. Most failures are
 * passed to Logger.Log instead of being thrown, so callers get a path or a partial result rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ac.raltaRix;

namespace ac.Controls
{
    public static class Filesystem
    {
        #region Public Static Properties
        /// <summary>
        /// Cached machine-wide data folder. A value set from outside is used as is, and null or
        /// empty makes ApplicationDataPath compute it again.
        /// </summary>
        static string dataPathCommon;
        public static string DataPathCommon
        {
            get { return dataPathCommon; }
            set { dataPathCommon = value; }
        }

        /// <summary>
        /// Cached per-user data folder, handled the same way by LocalApplicationDataPath.
        /// </summary>
        static string dataPath;
        public static string DataPath
        {
            get { return dataPath; }
            set { dataPath = value; }
        }

        #endregion

        #region Public Static Methods
        /// <summary>
        /// True for NT-family versions with a major number of 6 or higher; for example, 6.1 gives
        /// true and 5.1 gives false. The result picks between the startup folder and the special
        /// folders below.
        /// </summary>
        public static bool IsWinVistaOrHigher()
        {
            OperatingSystem OS = Environment.OSVersion;
            return (OS.Platform == PlatformID.Win32NT) && (OS.Version.Major >= 6);
        }

        public static string ApplicationDataPath()
        {
            // The cache is filled before the folder is created, so even if creating it fails, this
            // path stays in use.
            if (string.IsNullOrEmpty(DataPathCommon))
            {
                DataPathCommon = Application.StartupPath;
                if (IsWinVistaOrHigher())
                    DataPathCommon = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + "Quavedex Coding" + System.IO.Path.DirectorySeparatorChar + "raltaRix";
            }
            string path = DataPathCommon;

            try
            {
                // License.key is copied only when this call creates the folder; if the folder
                // already exists without the key, nothing is copied.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                    if (!File.Exists(path + System.IO.Path.DirectorySeparatorChar + "License.key") && File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "License.key"))
                    {
                        File.Copy(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "License.key", path + System.IO.Path.DirectorySeparatorChar + "License.key");
                    }

                }
            }
            catch (Exception Ex)
            {
                // The path is still returned even if the folder could not be created.
                Logger.Log(Ex, "ApplicationDataPath", "Filesystem");
            }

            return path;
        }

        public static string LocalApplicationDataPath()
        {
            // This stays empty only if an exception is thrown before the first assignment.
            string path = "";

            try
            {
                if (string.IsNullOrEmpty(DataPath))
                {
                    path = Application.StartupPath;
                    if (IsWinVistaOrHigher())
                        path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + System.IO.Path.DirectorySeparatorChar + "Quavedex Coding" + System.IO.Path.DirectorySeparatorChar + "raltaRix";
                    DataPath = path;
                }
                else
                {
                    path = DataPath;
                }

                // Migrate runs only when this call creates the folder, whereas the three file
                // checks below repeat on every call. Each file is copied when it is missing in the
                // target and present beside the executable, so an existing copy is never
                // overwritten.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                    Migrate(Application.StartupPath, path);
                }
                if (!File.Exists(path + System.IO.Path.DirectorySeparatorChar + "Resource.bin") && File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Resource.bin"))
                {
                    File.Copy(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Resource.bin", path + System.IO.Path.DirectorySeparatorChar + "Resource.bin");
                }

                if (!File.Exists(path + System.IO.Path.DirectorySeparatorChar + "PrinterGroups.bin") && File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "PrinterGroups.bin"))
                {
                    File.Copy(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "PrinterGroups.bin", path + System.IO.Path.DirectorySeparatorChar + "PrinterGroups.bin");
                }

                // The source lives in an XMLConfig subfolder but the target in Config. Config is
                // created here because Migrate makes it only when the startup folder has a Config
                // folder.
                if (!File.Exists(path + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar + "raltarix.xml") && File.Exists(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "XMLConfig" + System.IO.Path.DirectorySeparatorChar + "raltarix.xml"))
                {
                    if (!Directory.Exists(path + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar))
                    {
                        Directory.CreateDirectory(path + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar);
                    }
                    File.Copy(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "XMLConfig" + System.IO.Path.DirectorySeparatorChar + "raltarix.xml", path + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar + "raltarix.xml");
                }
            }
            catch (Exception Ex)
            {
                // A failure skips the remaining copies for this call; since the checks repeat, a
                // later call tries them again.
                Logger.Log(Ex, "LocalApplicationDataPath", "Filesystem");
            }

            return path;
        }

        /// <summary>
        /// Copies subfolders first, then files, overwriting files already in destDir. Each failure
        /// is logged and skipped, so the copy may end up partial. Listing srcDir is outside any
        /// try, so a missing srcDir throws to the caller.
        /// </summary>
        public static void CopyDirectory(string srcDir, string destDir)
        {
            DirectoryInfo src = new DirectoryInfo(srcDir);

            if (!Directory.Exists(destDir))
            {
                try
                {
                    Directory.CreateDirectory(destDir);
                }
                catch (Exception Ex)
                {
                    // If destDir cannot be created, each file copy below fails and is logged on
                    // its own.
                    Logger.Log(Ex, "", "Filesystem");
                }
            }

            DirectoryInfo[] dirs = src.GetDirectories();
            for (int i = 0; i < dirs.Length; ++i)
            {
                DirectoryInfo dir = dirs[i];
                try
                {
                    // A failing subfolder is logged and the other subfolders are still copied.
                    CopyDirectory(dir.FullName, destDir + System.IO.Path.DirectorySeparatorChar + dir.Name);
                }
                catch (Exception Ex)
                {
                    Logger.Log(Ex, "", "Filesystem");
                }
            }

            FileInfo[] files = src.GetFiles();
            for (int j = 0; j < files.Length; ++j)
            {
                FileInfo file = files[j];
                try
                {
                    file.CopyTo(destDir + System.IO.Path.DirectorySeparatorChar + file.Name, true);
                }
                catch (Exception Ex)
                {
                    Logger.Log(Ex, "", "Filesystem");
                }
            }
        }

        /// <summary>
        /// Unlike the string overload, a failure is not caught here: a file that cannot be copied
        /// is logged and stops the copy, as a failing subfolder stops the remaining ones.
        /// </summary>
        public static void CopyDirectory(DirectoryInfo srcDir, DirectoryInfo destDir)
        {
            if (!destDir.Exists)
            {
                try
                {
                    destDir.Create();
                }
                catch (Exception Ex)
                {
                    Logger.Log(Ex, "", "Filesystem");
                }
            }

            // Files here are copied before subfolders, the reverse of the string overload.
            FileInfo[] files = srcDir.GetFiles();
            foreach (FileInfo file in files)
            {
                try
                {
                    file.CopyTo(Path.Combine(destDir.FullName, file.Name), true);
                }
                catch (Exception Ex)
                {
                    Logger.Log(Ex, "", "Filesystem");
                    throw;
                }
            }

            DirectoryInfo[] dirs = srcDir.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                // The recursion is not wrapped, so an exception from any subfolder ends the whole
                // copy.
                CopyDirectory(dir, new DirectoryInfo(Path.Combine(destDir.FullName, dir.Name)));
            }
        }

        public static void MoveDirectory(String strSourceDir, String strDestDir, Boolean bDelSource)
        {
            // A missing source does nothing and logs nothing.
            if (Directory.Exists(strSourceDir))
            {
                // A shared root, as with C:\a to C:\b, uses Directory.Move, which cannot cross
                // volumes; C:\a to D:\b takes the copy path. bDelSource only matters on the copy
                // path, since a successful Directory.Move leaves no source behind.
                if (Directory.GetDirectoryRoot(strSourceDir) == Directory.GetDirectoryRoot(strDestDir))
                {
                    try
                    {
                        // Directory.Move throws if strDestDir already exists, and that failure is
                        // only logged.
                        Directory.Move(strSourceDir, strDestDir);
                    }
                    catch (Exception Ex)
                    {
                        Logger.Log(Ex, "", "Filesystem");
                    }
                }
                else
                {
                    try
                    {
                        CopyDirectory(new DirectoryInfo(strSourceDir), new DirectoryInfo(strDestDir));
                        // A file that fails to copy throws out of CopyDirectory, so the source
                        // is deleted only after every file was copied.
                        if (bDelSource)
                            Directory.Delete(strSourceDir, true);
                    }
                    catch (Exception Ex)
                    {
                        Logger.Log(Ex, "", "Filesystem");
                    }
                }
            }

        }

        /// <summary>
        /// Moves file by file instead of renaming the folder, so it works across volumes and into a
        /// destination folder that already exists.
        /// </summary>
        public static void MoveDirectory(string sourceDirectory, string destDirectory)
        {
            if (Directory.Exists(sourceDirectory))
            {
                try
                {
                    // Errors inside the recursion are logged there, so the check below decides
                    // success. The source tree is deleted only if the destination exists and no
                    // file is left anywhere under the source; empty subfolders do not count.
                    MoveDirectory_Recurse(sourceDirectory, destDirectory);
                    // If everything is successful, RecursiveDelete the
                    // source Directory.
                    if (Directory.Exists(destDirectory) && Directory.GetFiles(sourceDirectory, "*", SearchOption.AllDirectories).Length == 0)
                        Directory.Delete(sourceDirectory, true);
                }
                catch (Exception Ex)
                {
                    Logger.Log(Ex, "", "Filesystem");
                }
            }
        }

        /// <summary>
        /// Each level has its own try. An error stops the rest of that level's work, but the
        /// caller's level carries on with its other subfolders and files.
        /// </summary>
        private static void MoveDirectory_Recurse(string sourceDirectory, string destDirectory)
        {
            // Recursively call this method on all the 
            // Subdirectories of the source Directory.


            try
            {
                DirectoryInfo sourceDirectoryInfo = new DirectoryInfo(sourceDirectory);

                // Create a new Directory for this level of recursion.
                if (!Directory.Exists(destDirectory))
                    Directory.CreateDirectory(destDirectory);

                // Call this method on all the Directories in this Directory. 
                if (sourceDirectoryInfo.GetDirectories().Length > 0)
                {
                    DirectoryInfo[] childSourceDirectories = sourceDirectoryInfo.GetDirectories();
                    foreach (DirectoryInfo childSourceDirectory in childSourceDirectories)
                    {
                        MoveDirectory_Recurse(childSourceDirectory.FullName, destDirectory + System.IO.Path.DirectorySeparatorChar + childSourceDirectory.Name);
                    }
                }

                // Move all the files in the root of this Directory.
                FileInfo[] sourceFiles = sourceDirectoryInfo.GetFiles();
                foreach (FileInfo sourceFile in sourceFiles)
                {
                    // Changing the Directory of a file is equivalent to move it.
                    sourceFile.MoveTo(destDirectory + System.IO.Path.DirectorySeparatorChar + sourceFile.Name);
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(Ex, "", "Filesystem");
            }
        }


        /// <summary>
        /// Copies, rather than moves, up to six named subfolders from the startup folder, each only
        /// if present, so the originals stay in place.
        /// </summary>
        static void Migrate(string fromPath, string toPath)
        {
            try
            {
                // The string overload of CopyDirectory logs most of its own failures, so this
                // catch mainly sees those thrown while listing a source folder.
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Backups")) CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Backups", toPath + System.IO.Path.DirectorySeparatorChar + "Backups");
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Config")) CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Config", toPath + System.IO.Path.DirectorySeparatorChar + "Config");
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "FileParser")) CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "FileParser", toPath + System.IO.Path.DirectorySeparatorChar + "FileParser");
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Formats")) CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Formats", toPath + System.IO.Path.DirectorySeparatorChar + "Formats");
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "Histories")) CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "Histories", toPath + System.IO.Path.DirectorySeparatorChar + "Histories");
                if (Directory.Exists(fromPath + System.IO.Path.DirectorySeparatorChar + "LogFiles")) CopyDirectory(fromPath + System.IO.Path.DirectorySeparatorChar + "LogFiles", toPath + System.IO.Path.DirectorySeparatorChar + "LogFiles");
            }
            catch (Exception Ex)
            {
                Logger.Log(Ex, "Migrate " + fromPath + " --> " + toPath, "Filesystem");
            }
        }
        #endregion
    }
}
