using System.Collections.Generic;
using MonitoringDataProvider.Enums;

namespace MonitoringDataProvider.Data
{
	/// <summary>
	/// One size group; both bounds are in bytes and inclusive.
	/// </summary>
	public class FileSizeGroupSetting
	{
		public FileSizeGroupSetting(FileSizeGroup group, long minLength, long maxLength)
		{
			Group = group;
			MinLength = minLength;
			MaxLength = maxLength;
		}

		public FileSizeGroup Group { get; }
		public long MaxLength { get; }
		public long MinLength { get; }
	}

    // File size groups classify the transportation process affecting network and also power consumption.
	public class FileSizeGroupSettings
	{
		/// <summary>
		/// BifOneMegabyte is 2^20 bytes, so the threshold is 10,485,760 bytes. The constants are
		/// int: the largest product used, 100 MiB, fits, but a product above int.MaxValue would not
		/// compile.
		/// </summary>
		public const int BifFileSizeThreshold = (10 * BifOneMegabyte);
		private const int BifOneMegabyte = 1048576;

		/// <summary>
		/// Each group starts one byte above the previous maximum, running from 0 to long.MaxValue,
		/// so every length falls into exactly one group. Each instance builds its own list.
		/// </summary>
		public readonly List<FileSizeGroupSetting> list = new List<FileSizeGroupSetting>
		{
			new FileSizeGroupSetting(FileSizeGroup.Azure, 0, 1 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Blue, (1 * BifOneMegabyte) + 1, 2 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Crimson, (2 * BifOneMegabyte) + 1, 3 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Dodger, (3 * BifOneMegabyte) + 1, 4 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Indigo, (4 * BifOneMegabyte) + 1, 5 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Lemon, (5 * BifOneMegabyte) + 1, 6 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Mint, (6 * BifOneMegabyte) + 1, 7 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Navy, (7 * BifOneMegabyte) + 1, 8 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Orange, (8 * BifOneMegabyte) + 1, 9 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Pink, (9 * BifOneMegabyte) + 1, 10 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Red, (10 * BifOneMegabyte) + 1, 30 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Silver, (30 * BifOneMegabyte) + 1, 100 * BifOneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Yellow, (100 * BifOneMegabyte) + 1, long.MaxValue)
		};
	}
}
