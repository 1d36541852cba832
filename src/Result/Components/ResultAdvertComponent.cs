/*
 * Drives the non-rewarded Unity Ads placement from the static ad status kept in
 * ResultAdvertService. Each frame Update reads that shared status. When it is Queued, the ad moves
 * to Started if an ad is ready and to Failed if not. When it is Started, the status moves to
 * Awaiting and Advertisement.Show is called; the show callback later sets Finished, Skipped or
 * Failed. The Queued status itself comes from ResultStateService. Where ads are unsupported,
 * Update returns at once, so a queued status is never advanced here.
 */
using Assets.Scripts.Result.Enumerations;
using Assets.Scripts.Result.Services;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Assets.Scripts.Result.Components
{
    public class ResultAdvertComponent : MonoBehaviour
    {
        private const string AdvertGameId = "YOUR_UNITY_ADS_GAME_ID";
        private const string AdvertNonRewardedZoneId = "nonRewarded";

        public ResultAdvertComponent()
        {
        }

        public void Awake()
        {
            // Debug output is turned off before Start initializes the SDK.
            Advertisement.debugMode = false;
        }

        public void Start()
        {
            if (Advertisement.isSupported)
            {
                // The second argument of Initialize is the SDK's test-mode flag, passed as false.
                Advertisement.Initialize(AdvertGameId, false);
            }
        }

        public void Update()
        {
            if (!Advertisement.isSupported)
            {
                return;
            }

            ResultAdStatus status = ResultAdvertService.GetStatus();

            // Only Queued and Started need work here. Awaiting waits on the show callback, and
            // ResultStateService acts on the finished, skipped and failed states.
            if (status != ResultAdStatus.Queued && status != ResultAdStatus.Started)
            {
                return;
            }

            if (ResultAdvertService.GetStatus() == ResultAdStatus.Queued)
            {
                this.QueueAd();
            }
            else if (ResultAdvertService.GetStatus() == ResultAdStatus.Started)
            {
                this.StartAd();
            }
        }

        private void QueueAd()
        {
            // If no ad is ready, the status fails at once instead of waiting, so the result flow
            // continues without an ad.
            if (Advertisement.IsReady())
            {
                ResultAdvertService.Start();
            }
            else
            {
                ResultAdvertService.Fail();
            }
        }

        private void StartAd()
        {
            // The status moves to Awaiting before Show, so the next frame's Update no longer
            // matches Started and does not call Show a second time.
            ResultAdvertService.Await();
            var options = new ShowOptions { resultCallback = this.HandleShowResult };
            Advertisement.Show(AdvertNonRewardedZoneId, options);
        }

        /// <summary>
        /// Maps the SDK result onto the service's end states. Each of those transitions takes
        /// effect only from Awaiting.
        /// </summary>
        private void HandleShowResult(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    ResultAdvertService.Finish();
                    break;
                case ShowResult.Skipped:
                    ResultAdvertService.Skip();
                    break;
                case ShowResult.Failed:
                    ResultAdvertService.Fail();
                    break;
            }
        }
    }
}
