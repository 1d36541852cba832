/*
 * Menu lifecycle states from Initialize through Done, with Undefined as zero.
 */
namespace Assets.Scripts.Menu.Enumerations
{
    public enum MenuState
    {
        Undefined,
        Initialize,
        Idle,
        Action,
        Deinitialize,
        Finalize,
        Done
    }
}
