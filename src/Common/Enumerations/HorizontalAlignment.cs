/*
 * Alignment positions from Top to Bottom, with Undefined as the zero default.
 */
namespace Assets.Scripts.Common.Enumerations
{
    public enum HorizontalAlignment
    {
        Undefined,
        Top,
        TopCenter,
        Center,
        BottomCenter,
        Bottom
    }
}
