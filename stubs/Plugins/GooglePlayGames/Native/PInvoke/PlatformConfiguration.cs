// Stand-in for the Play Games native platform configuration, as a plain type.
namespace GooglePlayGames.Native.PInvoke
{
    internal class PlatformConfiguration
    {
    }
}
