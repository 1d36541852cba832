/*
 * Tag name constants; each value equals its field name, and comparisons against them are
 * case-sensitive.
 */
namespace Assets.Scripts.Common.Constants
{
    public static class Tags
    {
        public const string GoogleAnalytics = "GoogleAnalytics";
        public const string ServiceContainer = "ServiceContainer";
        public const string InterfaceElement = "InterfaceElement";
    }
}
