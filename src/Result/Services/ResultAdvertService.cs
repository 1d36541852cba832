/*
 * Decides when an ad is due and keeps the ad's progress as a static status shared by
 * ResultStateService and ResultAdvertComponent. The status moves from Undefined or Idle to Queued,
 * then Started, then Awaiting, and ends in Finished or Skipped. Failed can be reached from Queued,
 * Started or Awaiting. Each method ignores calls made from any other state, so repeating a call
 * has no further effect. Reset returns the status to Undefined for the next cycle.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Result.Enumerations;

namespace Assets.Scripts.Result.Services
{
    public class ResultAdvertService
    {
        private const int SessionThreshold = 1;
        private const int LevelThreshold = 3;

        private static ResultAdStatus status;

        public ResultAdvertService()
        {
        }

        /// <summary>
        /// Shows an ad only from the second session on, and only on every third level. A
        /// LevelCountInSession of 3 or 6 gives true and 4 gives false; in session 1 the result is
        /// always false.
        /// </summary>
        public static bool DoShow()
        {
            if (GameSessionService.SessionCount <= SessionThreshold)
            {
                return false;
            }

            // This check is needed because 0 % 3 is 0, so the modulo test alone would allow an ad
            // at a level count of zero.
            if (GameSessionService.LevelCountInSession < LevelThreshold)
            {
                return false;
            }

            if (GameSessionService.LevelCountInSession % LevelThreshold != 0)
            {
                return false;
            }

            return true;
        }

        public static void Queue()
        {
            if (status == ResultAdStatus.Undefined || status == ResultAdStatus.Idle)
            {
                status = ResultAdStatus.Queued;
            }
        }

        public static void Start()
        {
            if (status == ResultAdStatus.Queued)
            {
                status = ResultAdStatus.Started;
            }
        }

        public static void Await()
        {
            if (status == ResultAdStatus.Started)
            {
                status = ResultAdStatus.Awaiting;
            }
        }

        public static void Finish()
        {
            if (status == ResultAdStatus.Awaiting)
            {
                status = ResultAdStatus.Finished;
            }
        }

        public static void Skip()
        {
            if (status == ResultAdStatus.Awaiting)
            {
                status = ResultAdStatus.Skipped;
            }
        }

        public static void Fail()
        {
            if (status == ResultAdStatus.Queued || status == ResultAdStatus.Started || status == ResultAdStatus.Awaiting)
            {
                status = ResultAdStatus.Failed;
            }
        }

        public static void Reset()
        {
            status = ResultAdStatus.Undefined;
        }

        public static ResultAdStatus GetStatus()
        {
            return status;
        }
    }
}
