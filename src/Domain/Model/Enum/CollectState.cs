namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// Whether a received document was collected; stored as a number.
	/// </summary>
	public enum CollectState
	{
		NotCollected = 0,
		Collected,
	}
}
