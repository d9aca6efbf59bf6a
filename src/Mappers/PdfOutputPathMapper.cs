using System;
using MonitoringDataProvider.Enums;

namespace MonitoringDataProvider.Mappers
{
	/// <summary>
	/// Classifies the configured PDF output path by its first characters.
	/// </summary>
	public static class PdfOutputPathMapper
	{
		private const string CDriveIdentifier = @"C:";
		private const string NetworkPathIdentifier = @"\\";

		public static PdfOutputPathType FromPath(string settingsPdfOutputPath)
		{
			if (String.IsNullOrWhiteSpace(settingsPdfOutputPath))
			{
				return PdfOutputPathType.None;
			}

			// Checks run in this order; drive letters ignore case, so "c:" is drive C as well.
			if (settingsPdfOutputPath.StartsWith(CDriveIdentifier, StringComparison.OrdinalIgnoreCase))
			{
				return PdfOutputPathType.DriveC;
			}

			if (settingsPdfOutputPath.StartsWith(NetworkPathIdentifier))
			{
				return PdfOutputPathType.Network;
			}

			return PdfOutputPathType.OtherDrive;
		}
	}
}
