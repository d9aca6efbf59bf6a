namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// Cloud service chosen in the user settings. Stored and written out as a number only.
	/// </summary>
	public enum CloudService
	{
	}
}
