/*
 * Gives world-space points on the edges and corners of the main camera's orthographic view. They
 * are computed from its half height (orthographicSize) and half width (that value times aspect),
 * measured from the world origin. So they line up with the view only while the camera is centred
 * on x 0 and y 0.
 */
using Assets.Scripts.Common.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Common.Services
{
    public static class ScreenService
    {
        public static Vector3 GetCenter()
        {
            return new Vector3(0.0f, 0.0f);
        }

        public static Vector3 GetLeftTop()
        {
             var height = Camera.main.orthographicSize;
             // For an orthographic size of 5 and an aspect of 0.5625, the half width is 2.8125, so
             // this returns (-2.8125, 5, 0).
             var width = height * Camera.main.aspect;
             return new Vector3(-1 * width, height);
        }

        public static Vector3 GetRightTop()
        {
            var height = Camera.main.orthographicSize;
            var width = height * Camera.main.aspect;
            return new Vector3(width, height); 
        }

        public static Vector3 GetLeftCenter()
        {
            var height = Camera.main.orthographicSize;
            var width = height * Camera.main.aspect;
            return new Vector3(-1*width, 0.0f);
        }

        public static Vector3 GetCenterBottom()
        {
            var height = Camera.main.orthographicSize;
           return new Vector3(0.0f, -1*height);
        }

        public static Vector3 GetLeftBottom()
        {
            var height = Camera.main.orthographicSize;
            var width = height*Camera.main.aspect; 
            return new Vector3(-1*width, -1*height);
        }

        public static Vector3 GetRightBottom()
        {
            var height = Camera.main.orthographicSize;
            var width = height*Camera.main.aspect;
            return new Vector3(width, -1*height);
        }
    }
}
