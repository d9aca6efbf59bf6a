/*
 * Name and byte length of one stored file above the big-file threshold.
 */
namespace MonitoringDataProvider.DTO
{
	public class FileNameAndSize
	{
		public FileNameAndSize(string name, long length)
		{
			Name = name;
			Length = length;
		}

		public long Length { get; }
		public string Name { get; }

		public override string ToString()
		{
			return $"Name: {Name} - Length: {Length}";
		}
	}
}
