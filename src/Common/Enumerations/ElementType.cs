/*
 * Element kinds; the tutorial swap logic selects only Collider elements, and Undefined is the
 * default.
 */
namespace Assets.Scripts.Common.Enumerations
{
    public enum ElementType
    {
        Undefined,
        Collider,
        Spawn
    }
}
