/*
 * Alignment positions from Left to Right, with Undefined as the zero default.
 */
namespace Assets.Scripts.Common.Enumerations
{
    public enum VerticalAlignment
    {
        Undefined,
        Left,
        LeftCenter,
        Center,
        RigthCenter,
        Right
    }
}
