/*
 * Builds a JSON-style body from a level data model by hand and queues it with the service URL as
 * an HTTP queue item.
 */
using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Models;
using System.Text;

namespace Assets.Scripts.Level.Services
{
    public class LevelDataService
    {
        /// <summary>
        /// Target endpoint for every level data request.
        /// </summary>
        private const string ServiceUrl = "http://appservices.example/api/three-colors/level-data";

        public static void PostLevelData(LevelDataModel model)
        {
            var body = new StringBuilder();

            body.Append("{ ");
            // The Guid is formatted in its default hyphenated form inside quotes.
            body.AppendFormat(" \"UserCode\": \"{0}\", ", model.UserCode);
            body.AppendFormat(" \"SessionCode\": \"{0}\", ", model.SessionCode);
            body.AppendFormat(" \"ClientVersion\": \"{0}\", ", model.ClientVersion);
            // Numbers are quoted too: Difficulty 2 becomes "Difficulty": "2".
            body.AppendFormat(" \"Difficulty\": \"{0}\", ", model.Difficulty);
            body.AppendFormat(" \"Spawns\": \"{0}\", ", model.Spawns);
            body.AppendFormat(" \"Swaps\": \"{0}\", ", model.Swaps);
            // The last field has no trailing comma, so the closing brace follows directly.
            body.AppendFormat(" \"Points\": \"{0}\" ", model.Points);
            body.Append(" }");

            var postRequest = new HttpQueueItem()
            {
                Url = ServiceUrl,
                Data = body.ToString()
            };

            // Only queues the request; the queue service handles sending.
            HttpQueueService.Push(postRequest);
        }
    }
}
