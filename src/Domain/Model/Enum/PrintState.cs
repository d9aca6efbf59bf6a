namespace PdfCenter.Domain.Model.Enum
{
	/// <summary>
	/// Whether a received document was printed; stored as a number.
	/// </summary>
	public enum PrintState
	{
		NotPrinted = 0,
		Printed,
	}
}
