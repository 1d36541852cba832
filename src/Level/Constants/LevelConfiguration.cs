/*
 * Holds tuning values shared by the level services.
 */
namespace Assets.Scripts.Level.Constants
{
    public class LevelConfiguration
    {
        /// <summary>
        /// Passed by the swap service as MoveComponent.Speed for both elements of a swap.
        /// </summary>
        public const float ElementSwapSpeed = 15f;
    }
}
