namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// Whether a received document was uploaded; stored as a number.
	/// </summary>
	public enum UploadState
	{
		NotUploaded = 0,
		Uploaded,
	}
}
