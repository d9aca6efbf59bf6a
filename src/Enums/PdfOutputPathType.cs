/*
 * Kind of PDF output path; None means blank or missing.
 */
namespace MonitoringDataProvider.Enums
{
	public enum PdfOutputPathType
	{
		DriveC,
		OtherDrive,
		Network,
		None,
	}
}
