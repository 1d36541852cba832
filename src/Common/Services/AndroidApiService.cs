/*
 * Reads the running app's version name through Unity's Android Java bridge. Each getter builds on
 * the one before it: activity, package manager, package name, package info, then version name.
 * Each disposes the Java handles it no longer needs and throws NullReferenceException when a step
 * yields null. Returned AndroidJavaObject handles belong to the caller, who must dispose them.
 */
namespace Assets.Scripts.Common.Services
{
    using System;
    using UnityEngine;

    public class AndroidApiService
    {
        public AndroidApiService()
        {
        }

        public static AndroidJavaObject GetActivity()
        {
            var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            // The class handle is needed only to read the static field, so it is released at once.
            unityPlayer.Dispose();

            if (activity == null)
            {
                throw new NullReferenceException("Android activity cannot be null.");
            }

            return activity;
        }

        public static AndroidJavaObject GetPackageManager()
        {
            var activity = GetActivity();
            var packageManager = activity.Call<AndroidJavaObject>("getPackageManager");
            activity.Dispose();

            if (packageManager == null)
            {
                throw new NullReferenceException("Package manager cannot be null.");
            }

            return packageManager;
        }

        public static string GetPackageName()
        {
            var activity = GetActivity();
            var packageName = activity.Call<string>("getPackageName");
            activity.Dispose();

            if (packageName == null)
            {
                throw new NullReferenceException("Package name cannot be null.");
            }

            return packageName;
        }

        public static AndroidJavaObject GetPackageInfo()
        {
            var packageManager = GetPackageManager();
            // GetPackageManager and GetPackageName each fetch and dispose their own activity
            // handle.
            var packageName = GetPackageName();
            // Flags of 0 request the basic package info with no optional sections.
            var packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, 0);
            packageManager.Dispose();

            if (packageInfo == null)
            {
                throw new NullReferenceException("Package Info cannot be null.");
            }

            return packageInfo;
        }

        public static string GetVersionName()
        {
            var packageInfo = GetPackageInfo();
            // versionName is read as a Java field, not called as a method.
            var versionName = packageInfo.Get<string>("versionName");
            packageInfo.Dispose();

            if (versionName == null)
            {
                throw new NullReferenceException("Version Name cannot be null.");
            }

            return versionName;
        }
    }
}
