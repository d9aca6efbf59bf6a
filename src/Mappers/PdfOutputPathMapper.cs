using System;
using MonitoringDataProvider.Enums;

namespace MonitoringDataProvider.Mappers
{
	/// <summary>
	/// Classifies the configured PDF output path by its first characters.
	/// </summary>
	public static class PdfOutputPathMapper
	{
		private const string BifCDriveIdentifier = @"C:";
		private const string BifNetworkPathIdentifier = @"\\";

		public static PdfOutputPathType FromPath(string settingsPdfOutputPath)
		{
			if (String.IsNullOrWhiteSpace(settingsPdfOutputPath))
			{
				return PdfOutputPathType.None;
			}

			// Checks run in this order; drive letters ignore case, so "c:" is drive C as well.
			if (settingsPdfOutputPath.StartsWith(BifCDriveIdentifier, StringComparison.OrdinalIgnoreCase))
			{
				return PdfOutputPathType.DriveC;
			}

			if (settingsPdfOutputPath.StartsWith(BifNetworkPathIdentifier))
			{
				return PdfOutputPathType.Network;
			}

			return PdfOutputPathType.OtherDrive;
		}
	}
}
