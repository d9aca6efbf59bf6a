/*
 * Collects monitoring figures for the PDF Center application and writes them as one JSON document
 * to standard output. Main turns two day offsets from the settings into look-back dates and passes
 * them to GetSerializedMonitoringData, which counts diagnosis files and notes in the database,
 * reads the first user-settings row and scans the copied-files folder once per window. The
 * grouping and both folder scans catch their own exceptions so a partial report still goes out;
 * other failures reach Main, which exits with -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Text.Json;
using MonitoringDataProvider.Data;
using MonitoringDataProvider.DTO;
using PdfCenter.Infrastructure.Database;
using PdfCenter.Infrastructure.Database.DTO;
using Common.Logging;

namespace MonitoringDataProvider
{
    internal static class Program
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Flags are found by substring search of the whole command line, so any argument starting
        /// with -v, such as -vx, also turns verbose mode on.
        /// </summary>
        private static bool VerboseMode { get; } = Environment.CommandLine.Contains(" -v") || Environment.CommandLine.Contains(" --verbose");
        private static bool DevMode { get; } = Environment.CommandLine.Contains(" -d") || Environment.CommandLine.Contains(" --development");

        private static void LogStartup()
        {
            if (VerboseMode)
            {
                // Get Version from Assembly
                string applicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                Logger.Info("******************************************************************************");
                Logger.Info($"PDF Center Monitoring Data Provider {applicationVersion} starts");
                Logger.Info("This application provides application monitoring data based on PDF Center's database.");
                Logger.Info($"Running in the context of user '{WindowsIdentity.GetCurrent().Name}'");
                Logger.Info("******************************************************************************");
                Logger.Warn("Please note: Use --verbose mode only for debug purposes.");
            }
        }

        /// <summary>
        /// Exit code 0 means the JSON was written; -1 means an exception escaped before any output,
        /// and the error is logged only in verbose mode.
        /// </summary>
        private static void Main()
        {
            LogStartup();

            try
            {
                // History settings are negative day offsets: with the default -7, AddDays gives a
                // point one week before now in local time, and only newer items count; the
                // file-size window defaults to -90.
                DateTime dateThreshold = DateTime.Now.AddDays(Properties.Settings.Default.HistoryTimeSpanInDays);
                DateTime fileSizeDateThreshold = DateTime.Now.AddDays(Properties.Settings.Default.FileSizeHistoryTimeSpanInDays);

                Console.Write(GetSerializedMonitoringData(
                    Properties.Settings.Default.InternalStorageForCopiedFiles,
                    "*.pdf",
                    dateThreshold,
                    fileSizeDateThreshold));

                // In development mode the console waits for a key so the output stays visible
                // before exit.
                if (DevMode)
                {
                    Console.ReadKey();
                }

                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                if (VerboseMode)
                {
                    Logger.Error("Something unexpected went wrong. ErrorCode: PC-8989E", ex);
                }

                if (DevMode)
                {
                    Console.ReadKey();
                }

                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Builds the whole report inside one database context, disposed after serialization.
        /// Database counts and the first folder scan use dateThreshold; the size distribution and
        /// big-file list use fileSizeDateThreshold on the same folder and pattern.
        /// </summary>
        private static string GetSerializedMonitoringData(
            string internalStorageForCopiedFiles,
            string pattern,
            DateTime dateThreshold,
            DateTime fileSizeDateThreshold)
        {
            using (var dbContext = new ApplicationDbContext(Properties.Settings.Default.DatabaseLocation))
            {
                // The query is deferred: Any and each Count below run it again through the
                // provider with their own filter.
                IQueryable<DiagnosisFile> diagnosisFileData = dbContext.DiagnosisFiles.Where((d) => d.ReceivedDate > dateThreshold);
                long documentQuotaReceived = 0;
                long documentQuotaPrinted = 0;
                long documentQuotaCollected = 0;
                long documentQuotaUploaded = 0;
                var documentTypeDistribution = new List<DiagnosisFileTypeCount>();

                if (diagnosisFileData.Any())
                {
                    documentQuotaReceived = diagnosisFileData.Count();
                    documentQuotaPrinted = diagnosisFileData.Count(e => e.PrintedState == PdfCenter.Domain.Model.Enum.PrintState.Printed);
                    documentQuotaCollected = diagnosisFileData.Count(e => e.CollectedState == PdfCenter.Domain.Model.Enum.CollectState.Collected);
                    documentQuotaUploaded = diagnosisFileData.Count(e => e.UploadState == PdfCenter.Domain.Model.Enum.UploadState.Uploaded);

                    try
                    {
                        // ToList after GroupBy loads the groups into memory, so the per-group
                        // counts run in process. Example: three files of one type, two printed,
                        // give Printed 2 and Received 3. A failure here leaves the distribution
                        // empty while the other counts stand.
                        documentTypeDistribution = diagnosisFileData.GroupBy((e) => e.DiagnosisFileType).ToList()
                            .Select((r) => new DiagnosisFileTypeCount(
                                r.Key,
                                r.Count((d) => d.PrintedState == PdfCenter.Domain.Model.Enum.PrintState.Printed),
                                r.Count()))
                            .ToList();
                    }
                    catch (Exception ex)
                    {
                        if (VerboseMode)
                        {
                            Logger.Warn("Could not analyze document distribution.", ex);
                        }
                    }
                }

                // Notes count by UpdatedAt after the short threshold, whether or not any diagnosis
                // files were found.
                long documentQuotaNotes = dbContext.Notes.Count((n) => n.UpdatedAt > dateThreshold);

                // First throws InvalidOperationException on an empty table; nothing catches it
                // here, so Main exits with -1.
                UserSettings settings = dbContext.UserSettings.First();

                // Blank becomes None, a path starting with c: in any case DriveC, one starting
                // with \\ Network, anything else OtherDrive.
                var returnSettings = new SettingsDto(
                    settings.CloudService,
                    settings.DefaultPaperPrinter,
                    Mappers.PdfOutputPathMapper.FromPath(settings.PdfOutputPath),
                    settings.PdfOutputPathSubLevelOne,
                    settings.PdfOutputPathSubLevelTwo,
                    settings.PdfOutputPathSubLevelThree);

                long totalFileSize = 0;
                long avgFileSize = 0;
                long maxFileSize = 0;
                var files = new List<FileInfo>();
                try
                {
                    // Enumeration is lazy, so a missing folder throws during AddRange; the catch
                    // keeps the sizes at 0 and the report still goes out. totalFileSize reaches
                    // only the log.
                    var di = new DirectoryInfo(internalStorageForCopiedFiles);
                    files.AddRange(
                        di.EnumerateFiles(pattern)
                        .Where((file) => file.CreationTime > dateThreshold));

                    if (files.Any())
                    {
                        totalFileSize = files.Sum((file) => file.Length);
                        // Convert.ToInt64 rounds the double to nearest, ties to even: lengths 100
                        // and 101 average 100.5, stored as 100.
                        avgFileSize = Convert.ToInt64(files.Average((file) => file.Length));
                        maxFileSize = files.Max((file) => file.Length);
                    }
                }
                catch (Exception ex)
                {
                    if (VerboseMode)
                    {
                        Logger.Warn("Could not analyze file storage for average and max file size.", ex);
                    }
                }

                var filesForFileSizeHistory = new List<FileInfo>();
                var fileSizeDistribution = new List<FileSizeCount>();
                var biggerFilesAndLengths = new List<FileNameAndSize>();

                var fileSizeGroups = new FileSizeGroupSettings();

                try
                {
                    var di = new DirectoryInfo(internalStorageForCopiedFiles);
                    filesForFileSizeHistory.AddRange(
                        di.EnumerateFiles(pattern)
                        .Where((file) => file.CreationTime > fileSizeDateThreshold));

                    if (filesForFileSizeHistory.Any())
                    {
                        // Evaluate file count by file size group to understand network traffic and power consumption impact.
                        fileSizeDistribution.AddRange(fileSizeGroups.list.Select((fileSizeGroup) =>
                            new FileSizeCount(
                                fileSizeGroup.Group,
                                filesForFileSizeHistory.Count((file) => file.Length >= fileSizeGroup.MinLength && file.Length <= fileSizeGroup.MaxLength))));

                        // Evaluate bigger file sizes and file names to understand when such performance impact occurs.
                        biggerFilesAndLengths.AddRange(filesForFileSizeHistory
                            .FindAll((file) => file.Length > FileSizeGroupSettings.BigFileSizeThreshold)
                            .Select((fi) => new FileNameAndSize(fi.Name, fi.Length)));
                    }
                }
                catch (Exception ex)
                {
                    if (VerboseMode)
                    {
                        Logger.Warn("Could not analyze file storage to determine certain file sizes.", ex);
                    }
                }

                if (VerboseMode)
                {
                    Logger.Info($"Quota for elements received after: {dateThreshold}");
                    Logger.Info($"  Received: {documentQuotaReceived}");
                    Logger.Info($"  Printed: {documentQuotaPrinted}");
                    Logger.Info($"  Collected: {documentQuotaCollected}");
                    Logger.Info($"  Uploaded: {documentQuotaUploaded}");
                    Logger.Info($"  Created Notes: {documentQuotaNotes}");
                    Logger.Info($"  File count: {files.Count}");
                    Logger.Info($"  Total size: {totalFileSize}");
                    Logger.Info($"  Average: {avgFileSize}");
                    Logger.Info($"  Max: {maxFileSize}");
                    Logger.Info($"  DocumentTypeDistribution: {string.Join(Environment.NewLine, documentTypeDistribution.Select((n) => n.ToString()))}");

                    Logger.Info($"Quota for elements received after: {fileSizeDateThreshold}");
                    Logger.Info($"  File Size Groups: {string.Join(Environment.NewLine, fileSizeDistribution.Select((n) => n.ToString()))}");
                    Logger.Info($"  Bigger File Names and Sizes: {string.Join(Environment.NewLine, biggerFilesAndLengths.Select((n) => n.ToString()))}");

                    Logger.Info("Settings:");
                    Logger.Info($"  CloudService: {returnSettings.CloudService:G}");
                    Logger.Info($"  DefaultPaperPrinter: {returnSettings.DefaultPaperPrinter}");
                    Logger.Info($"  PdfOutputPathType: {returnSettings.PdfOutputPathType:G}");
                    Logger.Info($"  PdfOutputPathSubLevelOne: {returnSettings.PdfOutputPathSubLevelOne:G}");
                    Logger.Info($"  PdfOutputPathSubLevelTwo: {returnSettings.PdfOutputPathSubLevelTwo:G}");
                    Logger.Info($"  PdfOutputPathSubLevelThree: {returnSettings.PdfOutputPathSubLevelThree:G}");
                }

                // Default System.Text.Json options write public properties under their C# names,
                // unindented, and enums as numbers, so a size group appears as 1 to 101 rather
                // than its name.
                return JsonSerializer.Serialize(
                    new ApplicationDataDto(
                        new QuotaDto(
                            documentQuotaReceived,
                            documentQuotaPrinted,
                            documentQuotaCollected,
                            documentQuotaUploaded,
                            documentQuotaNotes,
                            avgFileSize,
                            maxFileSize,
                            documentTypeDistribution,
                            fileSizeDistribution,
                            biggerFilesAndLengths),
                        returnSettings));
            }
        }
    }
}
