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

			// Checks run in this order and compare case-sensitively, so a path starting "c:" falls
			// through to OtherDrive.
			if (settingsPdfOutputPath.StartsWith(BifCDriveIdentifier))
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
