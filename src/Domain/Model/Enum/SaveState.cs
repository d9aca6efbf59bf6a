namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// Whether a received document was saved; stored as a number.
	/// </summary>
	public enum SaveState
	{
		NotSaved = 0,
		Saved,
	}
}
