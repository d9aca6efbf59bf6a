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
		/// OneMegabyte is 2^20 bytes, so the threshold is 10,485,760 bytes. The constants are
		/// int: the largest product used, 100 MiB, fits, but a product above int.MaxValue would not
		/// compile.
		/// </summary>
		public const int BigFileSizeThreshold = (10 * OneMegabyte);
		private const int OneMegabyte = 1048576;

		/// <summary>
		/// Each group starts one byte above the previous maximum, running from 0 to long.MaxValue,
		/// so every length falls into exactly one group. Each instance builds its own list.
		/// </summary>
		public readonly List<FileSizeGroupSetting> list = new List<FileSizeGroupSetting>
		{
			new FileSizeGroupSetting(FileSizeGroup.Azure, 0, 1 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Blue, (1 * OneMegabyte) + 1, 2 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Crimson, (2 * OneMegabyte) + 1, 3 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Dodger, (3 * OneMegabyte) + 1, 4 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Indigo, (4 * OneMegabyte) + 1, 5 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Lemon, (5 * OneMegabyte) + 1, 6 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Mint, (6 * OneMegabyte) + 1, 7 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Navy, (7 * OneMegabyte) + 1, 8 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Orange, (8 * OneMegabyte) + 1, 9 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Pink, (9 * OneMegabyte) + 1, 10 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Red, (10 * OneMegabyte) + 1, 30 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Silver, (30 * OneMegabyte) + 1, 100 * OneMegabyte),
			new FileSizeGroupSetting(FileSizeGroup.Yellow, (100 * OneMegabyte) + 1, long.MaxValue)
		};
	}
}
