/*
 * Data source choice. ReadCacheOrNetwork is zero, the default.
 */
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}
}
