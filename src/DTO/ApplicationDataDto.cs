/*
 * Root object serialized to JSON, pairing the document quota with the reported settings.
 */
namespace MonitoringDataProvider.DTO
{
	public class ApplicationDataDto
	{
		public ApplicationDataDto(QuotaDto docs, SettingsDto settings)
		{
			DocumentQuota = docs;
			Settings = settings;
		}

		public QuotaDto DocumentQuota { get; }
		public SettingsDto Settings { get; }
	}
}
