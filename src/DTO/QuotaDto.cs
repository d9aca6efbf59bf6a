/*
 * Snapshot of document counts from the database, the note count, and byte sizes and lists from
 * scanning the stored files. The counts, AvgSize and MaxSize cover the short history window, while
 * the three lists cover the longer file-size window; sizes are in bytes and stay zero when nothing
 * was found.
 */
using System.Collections.Generic;

namespace MonitoringDataProvider.DTO
{
	public class QuotaDto
	{
		public QuotaDto(
			long received,
			long printed,
			long collected,
			long uploaded,
			long notes,
			long avg,
			long max,
			List<DiagnosisFileTypeCount> diagnosisFileTypeQuota,
			List<FileSizeCount> fileSizeQuota,
			List<FileNameAndSize> fileNameAndSize)
		{
			Received = received;
			Printed = printed;
			Collected = collected;
			Uploaded = uploaded;
			Notes = notes;
			AvgSize = avg;
			MaxSize = max;
			DiagnosisFileTypeQuota = diagnosisFileTypeQuota;
			FileSizeQuota = fileSizeQuota;
			FileNameAndSize = fileNameAndSize;
		}

		public long AvgSize { get; }
		public long Collected { get; }
		public List<DiagnosisFileTypeCount> DiagnosisFileTypeQuota { get; }
		public List<FileNameAndSize> FileNameAndSize { get; }
		public List<FileSizeCount> FileSizeQuota { get; }
		public long MaxSize { get; }
		public long Notes { get; }
		public long Printed { get; }
		public long Received { get; }
		public long Uploaded { get; }
	}
}
