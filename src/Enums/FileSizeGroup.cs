/*
 * Size classes; values 1 to 100 equal each group's upper bound in MiB.
 */
namespace MonitoringDataProvider.Enums
{
	public enum FileSizeGroup
	{
		Azure = 1,
		Blue = 2,
		Crimson = 3,
		Dodger = 4,
		Indigo = 5,
		Lemon = 6,
		Mint = 7,
		Navy = 8,
		Orange = 9,
		Pink = 10,
		Red = 30,
		Silver = 100,
		Yellow = 101,
	}
}
