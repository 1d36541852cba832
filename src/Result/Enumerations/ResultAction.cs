/*
 * Result actions: only Play besides Undefined, which is zero.
 */
namespace Assets.Scripts.Result.Enumerations
{
    public enum ResultAction
    {
        Undefined,
        Play
    }
}
