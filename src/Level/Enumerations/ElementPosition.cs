/*
 * Three element slots plus Undefined; TutorialElementSwapService.Swap dispatches on these, and
 * Undefined triggers no swap.
 */
namespace Assets.Scripts.Level.Enumerations
{
    public enum ElementPosition
    {
        Undefined,
        Left,
        Center,
        Right
    }
}
