/*
 * Number of stored files in one size group; the report holds one entry per group, zero counts
 * included.
 */
using MonitoringDataProvider.Enums;

namespace MonitoringDataProvider.DTO
{
	public class FileSizeCount
	{
		public FileSizeCount(FileSizeGroup fileSizeGroup, int count)
		{
			FileSizeGroup = fileSizeGroup;
			Count = count;
		}
		public int Count { get; }
		public FileSizeGroup FileSizeGroup { get; }

		public override string ToString()
		{
			return $"Group: {FileSizeGroup} - Count: {Count}";
		}
	}
}
