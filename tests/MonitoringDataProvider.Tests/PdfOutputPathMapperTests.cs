/*
 * Checks how PdfOutputPathMapper.FromPath sorts a path by its first characters: a C drive in
 * either case, a UNC share, any other drive letter, and null, empty or blank input giving None.
 */
using MonitoringDataProvider.Enums;
using MonitoringDataProvider.Mappers;
using Xunit;

namespace MonitoringDataProvider.Tests
{
	public class PdfOutputPathMapperTests
	{
		[Theory]
		[InlineData(@"C:\x", PdfOutputPathType.DriveC)]
		[InlineData(@"c:\x", PdfOutputPathType.DriveC)]
		[InlineData(@"\\server\share", PdfOutputPathType.Network)]
		[InlineData(@"D:\x", PdfOutputPathType.OtherDrive)]
		[InlineData(null, PdfOutputPathType.None)]
		[InlineData("", PdfOutputPathType.None)]
		[InlineData("  ", PdfOutputPathType.None)]
		public void FromPath_ClassifiesByFirstCharacters(string path, PdfOutputPathType expected)
		{
			Assert.Equal(expected, PdfOutputPathMapper.FromPath(path));
		}
	}
}
