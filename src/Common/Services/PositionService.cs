/*
 * Turns a horizontal alignment into a point on the world x axis, as a fraction of the main
 * camera's orthographic size, with y and z fixed at 0.
 */
using Assets.Scripts.Common.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Common.Services
{
    public static class PositionService
    {
        public static Vector3 GetPosition(HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            var x = GetPositionX(horizontal);
            var y = 0f;
            var z = 0f;
            var result = new Vector3(x, y, z);

            return result;
        }

        private static float GetPositionX(HorizontalAlignment horizontal)
        {
            // With an orthographic size of 5, Top gives 5, TopCenter 2.5, BottomCenter -2.5 and
            // Bottom -5, and any other value gives 0.
            var result = Camera.main.orthographicSize;

            switch (horizontal)
            {
                case HorizontalAlignment.Top:
                    return result;

                case HorizontalAlignment.TopCenter:
                    return result/2;

                case HorizontalAlignment.BottomCenter:
                    return -1*result/2;

                case HorizontalAlignment.Bottom:
                    return (-1*result);

                default:
                    return 0;
            }
        }
    }
}
