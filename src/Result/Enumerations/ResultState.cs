/*
 * Result flow states; Undefined is zero, the default, followed by PostScore through IdleEnd in
 * declared order.
 */
namespace Assets.Scripts.Result.Enumerations
{
    public enum ResultState
    {
        Undefined,
        PostScore,
        Idle,
        Action,
        AdvertBegin,
        AdvertEnd,
        DeinitializeBegin,
        DeinitializeEnd,
        IdleEnd
    }
}
