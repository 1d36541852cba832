/*
 * Level text kinds; only CurrentScore besides Undefined, the zero default.
 */
namespace Assets.Scripts.Level.Enumerations
{
    public enum LevelTextType
    {
        Undefined,
        CurrentScore
    }
}
