/*
 * Wraps a GoogleAnalyticsV3 component so screens and events can be logged from plain code. The
 * constructor first looks for the component on a scene object with the analytics tag. If none is
 * found, it loads a prefab from Resources, fills in its product and tracking settings,
 * instantiates it, tags it and parents it under the object tagged ServiceContainer. Because the
 * created object carries the tag, later instances find and reuse it rather than creating another.
 * Each log method forwards to the component when one was found and otherwise only writes a message
 * through LoggerService.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Assets.Scripts.Common.Services
{
    public class GoogleAnalyticsService
    {
        private const string GoogleAnalyticsTag = "GoogleAnalytics";
        private const string ServiceContainerTag = "ServiceContainer";
        private const string GoogleAnalyticsPrefab = "prefabs/common/google_analytics";

        /// <summary>
        /// Stays null when the lookup fails before a component is assigned, which is why every log
        /// method checks it on each call.
        /// </summary>
        private GoogleAnalyticsV3 googleAnalytics;

        public GoogleAnalyticsService()
        {
            Initialize();
        }

        /// <summary>
        /// Creates a new wrapper on each call, so the lookup runs again every time.
        /// </summary>
        public static GoogleAnalyticsService Instance()
        {
            var result = new GoogleAnalyticsService();
            return result;
        }

        private void Initialize()
        {
            try
            {
                var googleAnalyticsObject = GameObject.FindGameObjectWithTag(GoogleAnalyticsTag);

                if (googleAnalyticsObject != null)
                {
                    googleAnalytics = googleAnalyticsObject.GetComponent<GoogleAnalyticsV3>();

                    // A tagged object that has the component ends the search, so no second copy is
                    // created.
                    if (googleAnalytics != null)
                    { return; }
                }

                var googleAnalyticsPrefab = Resources.Load(GoogleAnalyticsPrefab, typeof(GameObject)) as GameObject;

                if (googleAnalyticsPrefab == null)
                {
                    LoggerService.Log("GoogleAnalyticsService -> googleAnalyticsPrefab is null.");
                    return;
                }

                // Settings are applied to the prefab's component before Instantiate, so the clone
                // starts with them.
                googleAnalytics = googleAnalyticsPrefab.GetComponent<GoogleAnalyticsV3>();
                SetConfiguration(googleAnalytics);

                googleAnalyticsObject = UnityEngine.Object.Instantiate(googleAnalyticsPrefab, Vector3.zero, Quaternion.identity);

                if (googleAnalyticsObject == null)
                {
                    LoggerService.Log("GoogleAnalyticsService -> googleAnalyticsObject is null.");
                    return;
                }

                // Setting the tag lets the lookup at the start of this method find the instance on
                // later constructions.
                googleAnalyticsObject.name = GoogleAnalyticsTag;
                googleAnalyticsObject.tag = GoogleAnalyticsTag;

                var googleAnalyticsParent = GameObject.FindGameObjectWithTag(ServiceContainerTag);

                if (googleAnalyticsParent == null)
                {
                    LoggerService.Log("GoogleAnalyticsService -> googleAnalyticsParent is null.");
                    return;
                }

                googleAnalyticsObject.transform.parent = googleAnalyticsParent.transform;
                // Reads the component again from the clone, replacing the prefab's component held
                // since the configuration step.
                googleAnalytics = googleAnalyticsObject.GetComponent<GoogleAnalyticsV3>();

                if (googleAnalytics == null)
                {
                    LoggerService.Log("GoogleAnalyticsService -> googleAnalytics is null.");
                    return;
                }
            }
            catch (Exception exception)
            {
                // Any exception during the lookup is logged and swallowed, and the field keeps
                // whatever it held at that point.
                LoggerService.Log(exception.Message);
            }
        }

        public void LogScreen(string screen)
        {
            if (googleAnalytics != null)
            { googleAnalytics.LogScreen(screen); }
            else
            { LoggerService.Log("GoogleAnalyticsService -> LogScreen " + screen + " -> googleAnalytics is null."); }
        }

        public void LogEvent(string category, string action, string label)
        {
            // This overload has no value parameter and sends 0 as the event value.
            if (googleAnalytics != null)
            { googleAnalytics.LogEvent(category, action, label, 0); }
            else
            { LoggerService.Log("GoogleAnalyticsService -> LogEvent -> googleAnalytics is null."); }
        }

        public void LogEvent(string category, string action, string label, int value)
        {
            if (googleAnalytics != null)
            { googleAnalytics.LogEvent(category, action, label, value); }
            else
            { LoggerService.Log("GoogleAnalyticsService -> LogEvent -> googleAnalytics is null."); }
        }

        private void SetConfiguration(GoogleAnalyticsV3 target)
        {
            target.productName = "Three Colors";
            target.bundleIdentifier = "com.example.threecolors";
            // The version is read from ClientIdentityService at configuration time.
            target.bundleVersion = ClientIdentityService.GetClientVersion();
            
            SetConfigurationForAndroid(target);
        }

        private void SetConfigurationForAndroid(GoogleAnalyticsV3 target)
        {
            target.androidTrackingCode = "UA-XXXXXXXX-X";
            target.IOSTrackingCode = "UA-XXXXXXXX-X";
            target.otherTrackingCode = "UA-XXXXXXXX-X";
        }
    }
}
