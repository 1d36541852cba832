/*
 * String constants for event category names; each value equals its field name.
 */
namespace Assets.Scripts.Common.Constants
{
    public static class EventCategories
    {
        public const string Advertisement = "Advertisement";
        public const string Navigation = "Navigation";
        public const string Statistic = "Statistic";
    }
}
