/*
 * Runs the built program end to end. Each test fills a fresh SQLite database and storage folder,
 * points the program's config file at them, starts the program through dotnet, and checks its exit
 * code and standard output. CreateData must run before Run, because the program reads what it
 * leaves behind. The expected figures come from a fixed data set whose dates fall on either side
 * of a 7-day window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PdfCenter.Domain.Model.Enum;
using PdfCenter.Infrastructure.Database;
using PdfCenter.Infrastructure.Database.DTO;
using Xunit;

namespace MonitoringDataProvider.Tests
{
	/// <summary>
	/// Runs the built program as its users do, against a database and a folder made here. All
	/// runs share the built config file, so they stay in this one class.
	/// </summary>
	public class ProgramTests : IDisposable
	{
		/// <summary>
		/// One mebibyte in bytes; the test files are sized at, and one byte past, 1 and 10 times
		/// this.
		/// </summary>
		private const int MiB = 1048576;

		/// <summary>
		/// AvgSize 5767168 is the four .pdf sizes (23068674 bytes) divided by 4 with the half
		/// dropped, so e.txt is left out. MaxSize and the lone FileNameAndSize entry are d.pdf.
		/// Received 3, Printed 2, Collected 2 and Uploaded 2 count only the three files inside the
		/// window, and Notes 2 leaves out the older note.
		/// </summary>
		private const string Figures =
			"{\"DocumentQuota\":{\"AvgSize\":5767168,\"Collected\":2," +
			"\"DiagnosisFileTypeQuota\":[{\"PrintedDocuments\":2,\"ReceivedDocuments\":2,\"Type\":0},{\"PrintedDocuments\":0,\"ReceivedDocuments\":1,\"Type\":1}]," +
			"\"FileNameAndSize\":[{\"Length\":10485761,\"Name\":\"d.pdf\"}]," +
			"\"FileSizeQuota\":[{\"Count\":1,\"FileSizeGroup\":1},{\"Count\":1,\"FileSizeGroup\":2},{\"Count\":0,\"FileSizeGroup\":3},{\"Count\":0,\"FileSizeGroup\":4}," +
			"{\"Count\":0,\"FileSizeGroup\":5},{\"Count\":0,\"FileSizeGroup\":6},{\"Count\":0,\"FileSizeGroup\":7},{\"Count\":0,\"FileSizeGroup\":8},{\"Count\":0,\"FileSizeGroup\":9}," +
			"{\"Count\":1,\"FileSizeGroup\":10},{\"Count\":1,\"FileSizeGroup\":30},{\"Count\":0,\"FileSizeGroup\":100},{\"Count\":0,\"FileSizeGroup\":101}]," +
			"\"MaxSize\":10485761,\"Notes\":2,\"Printed\":2,\"Received\":3,\"Uploaded\":2}," +
			"\"Settings\":{\"CloudService\":2,\"DefaultPaperPrinter\":\"Printer 1\",\"PdfOutputPathSubLevelOne\":1,\"PdfOutputPathSubLevelThree\":3,\"PdfOutputPathSubLevelTwo\":2,\"PdfOutputPathType\":2}}";

		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own temporary folder,
		/// which Dispose removes with all its contents.
		/// </summary>
		private readonly string folder = Directory.CreateTempSubdirectory().FullName;

		private string Database => Path.Combine(folder, "DiagnosisFiles.sqlite");
		private string Storage => Path.Combine(folder, "DiagnosisFiles");

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		[Fact]
		public void DefaultRun_PrintsTheFiguresOfDatabaseAndFolder()
		{
			CreateData(true, true);

			var (exitCode, output) = Run("");

			Assert.Equal(0, exitCode);
			// Exact equality means a default run writes the JSON alone, with no trailing newline.
			Assert.Equal(Figures, output);
		}

		[Theory]
		[InlineData("-v")]
		[InlineData("--verbose")]
		public void VerboseRun_LogsBannerAndFiguresBeforeTheJson(string flag)
		{
			CreateData(true, true);

			var (exitCode, output) = Run(flag);

			Assert.Equal(0, exitCode);
			Assert.Contains($"Running in the context of user '{Environment.UserDomainName}\\{Environment.UserName}'", output);
			Assert.Contains("  Received: 3" + Environment.NewLine, output);
			Assert.Contains("  Created Notes: 2" + Environment.NewLine, output);
			// In verbose mode the log lines come first and the JSON is the last line.
			Assert.Equal(Figures, output.Split(Environment.NewLine).Last());
		}

		[Fact]
		public void EmptySettingsTable_ExitsWithMinusOne()
		{
			CreateData(true, false);

			var (exitCode, output) = Run("");
			// An exit code of -1 reads back as 255 where exit codes keep only their low byte.
			Assert.Equal(255, exitCode);
			Assert.Equal("", output);

			(exitCode, output) = Run("-v");
			Assert.Equal(255, exitCode);
			// Only the verbose run reports the error code; the silent run writes nothing.
			Assert.Contains("ErrorCode: PC-8989E", output);
		}

		[Fact]
		public void NothingInTheWindowAndNoFolder_GivesZerosButCountsNotes()
		{
			CreateData(false, true);
			// The folder that CreateData just made is removed, so the run finds no storage folder
			// at all.
			Directory.Delete(Storage, true);

			var (exitCode, output) = Run("");

			Assert.Equal(0, exitCode);
			// Notes still counts 2 because the notes are dated inside the window whatever
			// filesInWindow says; only the start is checked, so the settings part is not compared.
			Assert.StartsWith(
				"{\"DocumentQuota\":{\"AvgSize\":0,\"Collected\":0,\"DiagnosisFileTypeQuota\":[],\"FileNameAndSize\":[],\"FileSizeQuota\":[]," +
				"\"MaxSize\":0,\"Notes\":2,\"Printed\":0,\"Received\":0,\"Uploaded\":0},",
				output);
		}

		/// <summary>
		/// Two notes inside the 7-day window and one outside; three diagnosis files of types 0 and 1
		/// inside it when wanted, and two outside it, one of type 2; .pdf files at both edges of 1 MiB
		/// and of 10 MiB, and one file that is not a .pdf.
		/// </summary>
		private void CreateData(bool filesInWindow, bool withSettings)
		{
			// Six and eight days back each sit a day clear of the 7-day edge, so a short delay
			// before the run cannot move a record across it.
			DateTime inside = DateTime.Now.AddDays(-6);
			DateTime outside = DateTime.Now.AddDays(-8);

			using (var db = new ApplicationDbContext(Database))
			{
				db.Database.EnsureCreated();
				if (filesInWindow)
				{
					db.DiagnosisFiles.AddRange(
						File(inside, 0, PrintState.Printed, CollectState.Collected, UploadState.NotUploaded, SaveState.Saved),
						File(inside, 0, PrintState.Printed, CollectState.NotCollected, UploadState.Uploaded, SaveState.NotSaved),
						File(inside, 1, PrintState.NotPrinted, CollectState.Collected, UploadState.Uploaded, SaveState.Saved));
				}

				db.DiagnosisFiles.AddRange(
					File(outside, 0, PrintState.Printed, CollectState.Collected, UploadState.Uploaded, SaveState.Saved),
					File(outside, 2, PrintState.Printed, CollectState.Collected, UploadState.Uploaded, SaveState.Saved));
				// The note stamped now is the second one inside the window.
				db.Notes.AddRange(new Note { UpdatedAt = inside }, new Note { UpdatedAt = DateTime.Now }, new Note { UpdatedAt = outside });
				if (withSettings)
				{
					db.UserSettings.Add(new UserSettings
					{
						CloudService = (CloudService)2,
						DefaultPaperPrinter = "Printer 1",
						PdfOutputPath = @"\\server\share",
						PdfOutputPathSubLevelOne = (FolderLevelOptions)1,
						PdfOutputPathSubLevelTwo = (FolderLevelOptions)2,
						PdfOutputPathSubLevelThree = (FolderLevelOptions)3,
					});
				}

				db.SaveChanges();
			}

			Directory.CreateDirectory(Storage);
			// SetLength gives each file its size without writing data. a.pdf and c.pdf sit exactly
			// on 1 and 10 MiB, b.pdf and d.pdf are one byte past, and e.txt is the largest but is
			// not a .pdf.
			foreach (var (name, length) in new[] { ("a.pdf", MiB), ("b.pdf", MiB + 1), ("c.pdf", 10 * MiB), ("d.pdf", (10 * MiB) + 1), ("e.txt", 20 * MiB) })
			{
				using var stream = new FileStream(Path.Combine(Storage, name), FileMode.Create);
				stream.SetLength(length);
			}
		}

		private static DiagnosisFile File(DateTime received, int type, PrintState printed, CollectState collected, UploadState uploaded, SaveState saved)
		{
			return new DiagnosisFile
			{
				ReceivedDate = received,
				DiagnosisFileType = (DiagnosisFileType)type,
				PrintedState = printed,
				CollectedState = collected,
				UploadState = uploaded,
				SavedState = saved,
			};
		}

		/// <summary>
		/// Points the built config file at this test's database and folder, then runs the program.
		/// </summary>
		private (int ExitCode, string Output) Run(string arguments)
		{
			string configFile = Path.Combine(AppContext.BaseDirectory, "MonitoringDataProvider.dll.config");
			XDocument config = XDocument.Load(configFile);
			// Only the two path settings are overwritten; every other setting stays as built.
			foreach (XElement setting in config.Descendants("setting"))
			{
				switch ((string)setting.Attribute("name"))
				{
					case "DatabaseLocation":
						setting.Element("value").Value = Database;
						break;
					case "InternalStorageForCopiedFiles":
						setting.Element("value").Value = Storage;
						break;
				}
			}

			config.Save(configFile);

			var startInfo = new ProcessStartInfo("dotnet", "MonitoringDataProvider.dll " + arguments)
			{
				WorkingDirectory = AppContext.BaseDirectory,
				RedirectStandardOutput = true,
			};
			using Process process = Process.Start(startInfo);
			// Reading standard output to its end before WaitForExit keeps the child from blocking
			// on a full pipe.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return (process.ExitCode, output);
		}
	}
}
