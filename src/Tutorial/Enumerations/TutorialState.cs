/*
 * Tutorial states: after Idle, each of six steps has a Begin state that sets things up and an End
 * state that waits; TutorialStateService registers all of them except Idle.
 */
namespace Assets.Scripts.Tutorial.Enumerations
{
    public enum TutorialState
    {
        Undefined,
        Idle,

        Step01Begin,
        Step01End,

        Step02Begin,
        Step02End,

        Step03Begin,
        Step03End,

        Step04Begin,
        Step04End,

        Step05Begin,
        Step05End,

        Step06Begin,
        Step06End,
    }
}
