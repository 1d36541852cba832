/*
 * Gives the fixed world positions of three lanes at x -2.5, 0 and 2.5. The rows are a spawn row
 * above the camera's orthographic size, an exit row below it, and a collider row near the bottom.
 * The top and bottom rows read Camera.main on every access, so they follow camera changes. The
 * collider row is computed once, when the class is first initialized.
 */
using UnityEngine;

namespace Assets.Scripts.Level.Constants
{
    public static class LevelFixedPositions
    {
        private const float XLeft = -2.5f;
        private const float XCenter = 0f;
        private const float XRight = 2.5f;

        private const float Z = 0f;

        /// <summary>
        /// With orthographicSize 5 this gives y = -3: two units above the negative size. A
        /// Camera.main must exist when the class is first touched.
        /// </summary>
        private static readonly float YCollider = -1f * Camera.main.orthographicSize + 2f;

        public static Vector3 TopLeft
        {
            get
            {
                // One unit beyond the orthographic size: with size 5, y = 6.
                return new Vector3(XLeft, Camera.main.orthographicSize + 1, Z);
            }
        }

        public static Vector3 TopCenter
        {
            get
            {
                return new Vector3(XCenter, Camera.main.orthographicSize + 1, Z);
            }
        }

        public static Vector3 TopRight
        {
            get
            {
                return new Vector3(XRight, Camera.main.orthographicSize + 1, Z);
            }
        }

        public static Vector3 BottomLeft
        {
            get
            {
                // Mirrors the top row: with size 5, y = -6.
                return new Vector3(XLeft, -1 * Camera.main.orthographicSize - 1, Z);
            }
        }

        public static Vector3 BottomCenter
        {
            get
            {
                return new Vector3(XCenter, -1 * Camera.main.orthographicSize - 1, Z);
            }
        }

        public static Vector3 BottomRight
        {
            get
            {
                return new Vector3(XRight, -1 * Camera.main.orthographicSize - 1, Z);
            }
        }

        /// <summary>
        /// The swap service uses the collider positions as the start and end points of lane swaps.
        /// </summary>
        public static Vector3 ColliderLeft
        {
            get
            {
                return new Vector3(XLeft, YCollider, Z);
            }
        }

        public static Vector3 ColliderCenter
        {
            get
            {
                return new Vector3(XCenter, YCollider, Z);
            }
        }

        public static Vector3 ColliderRight
        {
            get
            {
                return new Vector3(XRight, YCollider, Z);
            }
        }
    }
}
