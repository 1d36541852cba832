/*
 * Read modes with explicit values 0 and 1, so the numbers stay fixed if members are reordered.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1
    }
}
