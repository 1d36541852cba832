/*
 * Opens the rating flow's two outside destinations through Application.OpenURL. One is the store
 * details page for the application id. The other is a feedback page whose path carries the
 * application id, platform and client version.
 */
using System;
using System.Text;

using UnityEngine;

using Assets.Scripts.Common.Services;

namespace Assets.Scripts.Rating.Services
{
    public class RatingLinkService
    {
        private static readonly string FeedbackUrlTemplate = "http://feedback.example/feedback/{0}/{1}/{2}";

        private static readonly string Platform = "android";

        private static readonly string ApplicationId = "YOUR_APPLICATION_ID";

        private static readonly string MarketUrlTemplate = "market://details?id={0}";

        public static void OpenFeedback()
        {
            var applicationIdCode = ApplicationId;
            var applicationVersion = ClientIdentityService.GetClientVersion();
            // Each of the three values is turned into UTF-8 bytes and then into Base64 text before
            // filling the template. They are inserted in the order id, platform, version.
            var codedApplicationIdCode = Convert.ToBase64String(Encoding.UTF8.GetBytes(applicationIdCode));
            var codedPlatform = Convert.ToBase64String(Encoding.UTF8.GetBytes(RatingLinkService.Platform));
            var codedApplicationVersion = Convert.ToBase64String(Encoding.UTF8.GetBytes(applicationVersion));
            
            var url = string.Format(FeedbackUrlTemplate, codedApplicationIdCode, codedPlatform, codedApplicationVersion);

            Application.OpenURL(url);
        }

        public static void OpenMarket()
        {
            // The market link uses the raw id, not its Base64 form.
            var url = string.Format(MarketUrlTemplate, ApplicationId);

            Application.OpenURL(url);
        }
    }
}
