// Stand-in for the Play Games Android client: the same local sign-in stand-in as DummyClient.
namespace GooglePlayGames.Native
{
    using BasicApi;

    internal class NativeClient : DummyClient
    {
        internal NativeClient(PlayGamesClientConfiguration configuration, IClientImpl clientImpl)
        {
        }
    }
}
