/*
 * Subset of user settings that goes into the report. The output path itself is not carried, only
 * its PdfOutputPathType classification, while the cloud service, the default paper printer and the
 * three folder-level options are copied from the settings row. Setters are private, so values are
 * fixed after construction from outside the class.
 */
using MonitoringDataProvider.Enums;
using PdfCenter.Domain.Model.Enum;

namespace MonitoringDataProvider.DTO
{
	public class SettingsDto
	{
		public SettingsDto(
			CloudService cloudService,
			string defaultPaperPrinter,
			PdfOutputPathType pdfOutputPathType,
			FolderLevelOptions pdfOutputPathSubLevelOne,
			FolderLevelOptions pdfOutputPathSubLevelTwo,
			FolderLevelOptions pdfOutputPathSubLevelThree)
		{
			CloudService = cloudService;
			DefaultPaperPrinter = defaultPaperPrinter;
			PdfOutputPathType = pdfOutputPathType;
			PdfOutputPathSubLevelOne = pdfOutputPathSubLevelOne;
			PdfOutputPathSubLevelTwo = pdfOutputPathSubLevelTwo;
			PdfOutputPathSubLevelThree = pdfOutputPathSubLevelThree;
		}

		public CloudService CloudService { get; private set; }
		public string DefaultPaperPrinter { get; private set; }
		public FolderLevelOptions PdfOutputPathSubLevelOne { get; private set; }
		public FolderLevelOptions PdfOutputPathSubLevelThree { get; private set; }
		public FolderLevelOptions PdfOutputPathSubLevelTwo { get; private set; }
		public PdfOutputPathType PdfOutputPathType { get; private set; }
	}
}
