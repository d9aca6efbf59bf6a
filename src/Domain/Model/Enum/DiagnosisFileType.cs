namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// Kind of a received document. Stored and written out as a number only.
	/// </summary>
	public enum DiagnosisFileType
	{
	}
}
