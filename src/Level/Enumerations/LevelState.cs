/*
 * Level states in declared order; Undefined is zero and so the default.
 */
namespace Assets.Scripts.Level.Enumerations
{
    public enum LevelState
    {
        Undefined,
        Idle,
        Swap,
        Finalize01,
        Finalize02,
        Done
    }
}
