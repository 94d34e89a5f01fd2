/*
 * Sets up log4net rolling log files and moves stored report records out to a delimited text file
 * or into a database. LogConfiguration builds appenders in two ways: CreateAppender returns a
 * level-filtered appender without attaching it, while ConfigureLogger attaches a size-rolled
 * appender straight to the root logger. ReportExporter's methods each read records through a new
 * IdentityStore. ExportReports writes one line per sensor plus a closing line per record,
 * ImportReports inserts one database row per sensor index, and RefreshReports deletes the stored
 * records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using RAILMASTER;

namespace Support2
{
    internal partial class LogConfiguration
    {
        public const string ApplicationName = "Railmaster";
        public const string MaxFileSizeText = "10MB";
        public const int MaxBackupFiles = 10;

        /// <summary>
        /// Builds a fully activated appender and returns it without adding it to any logger, so the
        /// caller must attach it. The file name is formed from directory and name, and the appender
        /// name from name and type. The log format is a base pattern, then the details part if
        /// includeDetails is set, then the context part if includeContext is set, then a closing
        /// part. Both flags true therefore gives base, then details, then context, then end.
        /// </summary>
        private static IAppender CreateAppender(string name, string directory, AppenderType type, bool includeContext, bool includeDetails, string maxFileSize, int maxBackups)
        {
            RollingFileAppender appender = new RollingFileAppender();
            appender.Name = string.Format(ResourceLookup.GetString(20335), name, type.ToString());
            appender.File = string.Format(ResourceLookup.GetString(20374), directory, name + ResourceLookup.GetString(20382));
            appender.DatePattern = ResourceLookup.GetString(20376);
            appender.Encoding = Encoding.UTF8;
            // Composite mode rolls on both the date pattern and MaximumFileSize. With
            // StaticLogFileName false, the file being written carries the date part in its name.
            appender.RollingStyle = RollingFileAppender.RollingMode.Composite;
            appender.MaxSizeRollBackups = maxBackups;
            appender.MaximumFileSize = maxFileSize;
            appender.StaticLogFileName = false;
            appender.AppendToFile = true;

            // Only these five types set a threshold, and any other AppenderType value leaves
            // Threshold as the appender had it.
            if (type == AppenderType.Info)
            {
                appender.Threshold = Level.Info;
            }
            else if (type == AppenderType.Debug)
            {
                appender.Threshold = Level.Debug;
            }
            else if (type == AppenderType.Warn)
            {
                appender.Threshold = Level.Warn;
            }
            else if (type == AppenderType.Fatal)
            {
                appender.Threshold = Level.Fatal;
            }
            else if (type == AppenderType.Error)
            {
                appender.Threshold = Level.Error;
            }

            PatternLayout layout = new PatternLayout();
            string pattern = ResourceLookup.GetString(20361);
            if (includeDetails)
            {
                pattern += ResourceLookup.GetString(20400);
            }
            if (includeContext)
            {
                pattern += ResourceLookup.GetString(20410);
            }
            pattern += ResourceLookup.GetString(20387);
            layout.ConversionPattern = pattern;
            // The layout must be activated before it is assigned. The appender is activated last,
            // after every property is set, because log4net applies the settings only in
            // ActivateOptions.
            layout.ActivateOptions();

            appender.Layout = layout;
            appender.ActivateOptions();
            return appender;
        }

        /// <summary>
        /// Writes every level of every logger of the program into one file named after name in
        /// directory (the appender goes on the root logger), rolled by size with the class's own
        /// limits. detailed adds the level and logger name to each line.
        /// </summary>
        public static void ConfigureLogger(string name, string directory, bool detailed)
        {
            RollingFileAppender appender = new RollingFileAppender();
            appender.File = Path.Combine(directory, name + ".log");
            // Size mode ignores dates: when the file passes MaxFileSizeText, it is renamed to a
            // numbered backup, and only MaxBackupFiles backups are kept.
            appender.RollingStyle = RollingFileAppender.RollingMode.Size;
            appender.MaximumFileSize = MaxFileSizeText;
            appender.MaxSizeRollBackups = MaxBackupFiles;
            appender.AppendToFile = true;
            appender.Encoding = Encoding.UTF8;
            appender.Layout = new PatternLayout(detailed ? "%date %-5level %logger - %message%newline" : "%date %message%newline");
            appender.ActivateOptions();
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // Each call adds one more appender to the root, and nothing here removes appenders
            // added earlier.
            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = Level.All;
            // Marks the repository as configured, so log4net treats this programmatic setup as its
            // configuration.
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Setting additivity to false stops events from the named logger reaching appenders on its
        /// ancestors, such as the root appender added by ConfigureLogger. The logger is created if
        /// it does not yet exist.
        /// </summary>
        public static void SetLoggerAdditivity(bool additivity, string loggerName)
        {
            ((Logger)((Hierarchy)LogManager.GetRepository()).GetLogger(loggerName)).Additivity = additivity;
        }

        public static void InitializeLogDirectory(string name)
        {
            // The resource text is appended directly to BaseDirectory with no separator added, so
            // it must form a valid path on its own. CreateDirectory does nothing if the directory
            // already exists.
            string directory = AppDomain.CurrentDomain.BaseDirectory + ResourceLookup.GetString(20416);
            System.IO.Directory.CreateDirectory(directory);
            ConfigureLogger(name, directory, true);
        }

        /// <summary>
        /// Plain settings holder with no behaviour of its own. Being a struct, it is copied on
        /// assignment.
        /// </summary>
        public struct LogSettings
        {
            public string Label { get; set; }
            public bool IsEnabled { get; set; }
            public object Tag { get; set; }
            public bool IsRolling { get; set; }
            public bool IsAppending { get; set; }
            public string Directory { get; set; }
            public int Limit { get; set; }
        }
    }

    internal class ReportExporter
    {
        public void ExportReports(string fileName, bool useFixedName)
        {
            // The path is the base directory, a resource sub-path and fileName, followed by either
            // a fixed suffix or the current time with that suffix.
            string path = AppDomain.CurrentDomain.BaseDirectory + ResourceLookup.GetString(20429) + fileName;
            if (useFixedName)
            {
                path += ResourceLookup.GetString(20465);
            }
            else
            {
                // DateTime.Now.ToString() follows the current culture. The two Replace calls swap
                // characters in it before it becomes part of the file name.
                string stamp = DateTime.Now.ToString() + ResourceLookup.GetString(20465);
                stamp = stamp.Replace((char)NumberTable.dcn(65), (char)NumberTable.dcn(62));
                stamp = stamp.Replace((char)NumberTable.dcn(79), (char)NumberTable.dcn(116));
                path += stamp;
            }

            List<CivRecord> records = new IdentityStore().LoadRecords();
            // Returns before any file is created, so an empty store leaves no export file.
            if (records.Count == 0)
            {
                return;
            }

            string separator = ResourceLookup.GetString(19677);
            StreamWriter writer = new StreamWriter(path);
            writer.WriteLine(ResourceLookup.GetString(20478));
            foreach (CivRecord record in records)
            {
                // Writes SensorCount lines per record, each indexing the per-sensor arrays, so
                // every array must hold at least SensorCount items. Each value is followed by the
                // separator, so every line ends with one.
                for (byte index = 0; index < record.SensorCount; index = (byte)(index + 1))
                {
                    writer.Write(record.Timestamp2 + separator);
                    writer.Write(record.TrainId + separator);
                    writer.Write(record.StartStation + separator);
                    writer.Write(record.Direction + separator);
                    writer.Write(record.EndStation + separator);
                    writer.Write(record.PuzzleNumber + separator);
                    writer.Write(record.SensorCount + separator);
                    writer.Write(record.SensorNumbers[index] + separator);
                    writer.Write(record.Longitudes[index] + separator);
                    writer.Write(record.Heights[index] + separator);
                    writer.Write(record.Deltas[index] + separator);
                    writer.Write(record.MaxValues[index] + separator);
                    writer.Write(record.AverageValues[index] + separator);
                    writer.Write(record.MedianValues[index] + separator);
                    writer.Write(record.SpaceValues[index] + separator);
                    writer.Write(record.MaxDates[index] + separator);
                    writer.Write(record.MinDates[index] + separator);
                    writer.Write(record.KValues[index] + separator);
                    writer.Write(record.ClassValues[index] + separator);
                    writer.Write(record.Levels[index] + separator);
                    // These two empty fields keep the columns where the closing line puts Quality1
                    // and Quality2. Every line then has 22 fields: 7 shared, 13 per-sensor and 2
                    // quality.
                    writer.Write(separator);
                    writer.Write(separator);
                    writer.WriteLine("");
                }
                // Closing line per record: the seven shared fields, thirteen empty per-sensor
                // columns, then the two quality values. A record with SensorCount 3 produces four
                // lines in total.
                writer.Write(record.Timestamp2 + separator);
                writer.Write(record.TrainId + separator);
                writer.Write(record.StartStation + separator);
                writer.Write(record.Direction + separator);
                writer.Write(record.EndStation + separator);
                writer.Write(record.PuzzleNumber + separator);
                writer.Write(record.SensorCount + separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(separator);
                writer.Write(record.Quality1 + separator);
                writer.Write(record.Quality2 + separator);
                writer.WriteLine("");
            }
            writer.Flush();
            writer.Close();
        }

        public bool ImportReports()
        {
            bool result = true;
            // Loading happens outside the try block, so a failure here goes to the caller instead
            // of returning false.
            List<CivRecord> records = new IdentityStore().LoadRecords();
            try
            {
                if (records.Count != 0)
                {
                    foreach (CivRecord record in records)
                    {
                        // A null Direction, or a null or empty TrainId, is replaced by a default
                        // resource text before insertion.
                        if (record.Direction == null) record.Direction = ResourceLookup.GetString(19679);
                        if (record.TrainId == null || record.TrainId == "") record.TrainId = ResourceLookup.GetString(19679);
                        if (record.MaxValues != null)
                        {
                            // The loop count comes from MaxValues.Length, not SensorCount, and the
                            // other per-sensor arrays are read at the same index. Latitude is a
                            // single value repeated on every row. A record with a null MaxValues
                            // inserts nothing.
                            for (byte index = 0; index < record.MaxValues.Length; index = (byte)(index + 1))
                            {
                                // Each row uses a fresh data context, so rows are written one at a
                                // time.
                                new RAILMASTER.DataClassesExpDataContext().InsertReport((System.DateTime?)record.Timestamp2, (string)record.TrainId, (string)record.Direction, (string)record.StartStation, (string)record.EndStation, (byte?)record.PuzzleNumber, (byte?)record.SensorCount, (byte?)record.SensorNumbers[index], (int?)record.Latitude, (int?)record.Longitudes[index], (double?)record.MaxValues[index], (double?)record.AverageValues[index], (double?)record.MedianValues[index], (double?)record.SpaceValues[index], (double?)record.MaxDates[index], (double?)record.MinDates[index], (double?)record.KValues[index], (string)record.ClassValues[index], (double?)record.Levels[index], (int?)record.Deltas[index], (string)record.Quality1, (string)record.Quality2, (int?)record.Heights[index]);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any failure is logged with a resource prefix and reported as false. Nothing here
                // removes rows inserted before the failure.
                RAILMASTER.Form1.PrintLogError(ResourceLookup.GetString(19674) + exc.Message);
                result = false;
            }
            return result;
        }

        public void RefreshReports()
        {
            IdentityStore store = new IdentityStore();
            // Clears the stored records, so later exports and imports find none until new records
            // are stored.
            store.DeleteRecords();
        }
    }
}
