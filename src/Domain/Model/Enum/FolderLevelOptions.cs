namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// What names one sub-folder level of the PDF output path. Stored and written out as a number only.
	/// </summary>
	public enum FolderLevelOptions
	{
	}
}
