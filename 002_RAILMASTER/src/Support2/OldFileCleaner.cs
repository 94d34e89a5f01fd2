/*
 * Deletes files whose last write time is before a cutoff, logging each deletion, and with
 * recursive set walks every subdirectory. Each deletion adds to the static deletedFiles counter.
 * That counter is never reset, so the total CleanOlderThanDays logs includes deletions from
 * earlier calls of any of these methods. An exception from GetFiles or Delete is not caught and
 * ends the walk.
 */
using System;
using System.IO;
using RAILMASTER;
using log4net;

namespace Support2
{
    class OldFileCleaner
    {
        private static double deletedFiles;
        public static void CleanOlderThanDays(string path, double days, bool recursive)
        {
            ILog log = LogManager.GetLogger("");
            log.Info(string.Format("Cancellazione log più vecchi di {0} giorni", days));
            // For days = 30, the cutoff is exactly 30 days before the current local time.
            DeleteFilesOlderThan(path, DateTime.Now.AddDays(-days), recursive);
            log.Info(string.Format("{0} files were deleted", deletedFiles));
        }
        static OldFileCleaner()
        {
        }
        public static void DeleteFilesOlderThan(string path, DateTime limit, bool recursive)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            ILog log = LogManager.GetLogger("");
            FileInfo[] files = directory.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                if (file.LastWriteTime < limit)
                {
                    log.Info(string.Format("Cancellato {0}", file.FullName));
                    // Clearing the read-only flag first lets FileInfo.Delete remove read-only
                    // files instead of throwing.
                    file.IsReadOnly = false;
                    file.Delete();
                    deletedFiles += 1.0;
                }
            }
            if (!recursive)
            {
                return;
            }
            DirectoryInfo[] directories = directory.GetDirectories();
            for (int i = 0; i < directories.Length; i++)
            {
                DeleteFilesOlderThan(directories[i].FullName, limit, recursive);
            }
        }
        /// <summary>
        /// The pattern filters only file names, and every subdirectory is still visited. Each
        /// recursive call recomputes the cutoff from DateTime.Now, so during a long walk the cutoff
        /// can move slightly later.
        /// </summary>
        public static void DeleteMatchingFilesOlderThan(string path, double days, string pattern, bool recursive)
        {
            ILog log = LogManager.GetLogger("");
            DateTime now = DateTime.Now;
            DateTime limit = now.AddDays(-days);
            DirectoryInfo directory = new DirectoryInfo(path);
            FileInfo[] files = directory.GetFiles(pattern);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                if (file.LastWriteTime < limit)
                {
                    log.Info(string.Format("Cancellato {0}", file.FullName));
                    file.IsReadOnly = false;
                    file.Delete();
                    deletedFiles += 1.0;
                }
            }
            if (!recursive)
            {
                return;
            }
            DirectoryInfo[] directories = directory.GetDirectories();
            for (int i = 0; i < directories.Length; i++)
            {
                DeleteMatchingFilesOlderThan(directories[i].FullName, days, pattern, recursive);
            }
        }
    }
}
