/*
 * Difficulty choices spaced by ten, from 10 to 40, with Undefined at zero.
 */
namespace Assets.Scripts.Reload.Enumerations
{
    public enum ReloadAction
    {
        Undefined = 0,
        Difficulty01 = 10,
        Difficulty02 = 20,
        Difficulty03 = 30,
        Difficulty04 = 40,
    }
}
