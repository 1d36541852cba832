/*
 * Four directions plus Undefined, which is zero and so the default value.
 */
namespace Assets.Scripts.Common.Enumerations
{
    public enum Direction
    {
        Undefined,
        Left, 
        Up,
        Right,
        Down
    }
}
