/*
 * Element colors; Undefined is zero and therefore the default, with inverted variants last.
 */
namespace Assets.Scripts.Common.Enumerations
{
    public enum ElementColor 
    {
        Undefined,
        Blue,
        Pink,
        Yellow,
        InvertedBlue,
        InvertedYellow,
        InvertedPink
    }
}
