/*
 * Holds the client version string returned by ClientIdentityService.GetClientVersion.
 */
namespace Assets.Scripts.Common.Constants
{
    public static class BundleVersion
    {
        public readonly static string Version = "1.0.36";
    }
}
