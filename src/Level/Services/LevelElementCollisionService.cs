/*
 * Records that a falling element hit a collider of another colour. A static flag is set on each
 * mismatch and stays set until Reset is called; IsCollision lets other code poll it.
 */
using Assets.Scripts.Level.Components;

namespace Assets.Scripts.Level.Services
{
    public static class LevelElementCollisionService
    {
        private static bool isCollision;

        public static void Reset()
        {
            isCollision = false;
        }

        /// <summary>
        /// Only raises the flag; the two elements passed in do not change the result.
        /// </summary>
        public static void ProcessCollision(LevelElementComponent target, LevelElementComponent bullet)
        {
            isCollision = true;
        }

        public static bool IsCollision()
        {
            return isCollision;
        }
    }
}
