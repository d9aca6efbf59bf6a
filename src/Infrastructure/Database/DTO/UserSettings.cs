using PdfCenter.Domain.Model.Enum;

namespace PdfCenter.Infrastructure.Database.DTO
{
	/// <summary>
	/// The host application's user settings; the first row is the one reported.
	/// </summary>
	public class UserSettings
	{
		public int Id { get; set; }
		public CloudService CloudService { get; set; }
		public string DefaultPaperPrinter { get; set; }
		public string PdfOutputPath { get; set; }
		public FolderLevelOptions PdfOutputPathSubLevelOne { get; set; }
		public FolderLevelOptions PdfOutputPathSubLevelTwo { get; set; }
		public FolderLevelOptions PdfOutputPathSubLevelThree { get; set; }
	}
}
