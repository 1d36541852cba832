/*
 * Sends queued HTTP posts one at a time. While idle, Update pops the next HttpQueueItem from
 * HttpQueueService and posts its Data as UTF-8 JSON to its Url, and a coroutine waits for the
 * response. Whatever the outcome, the item is then removed from the service and the processing
 * flag is cleared, so the next item can be popped.
 */
namespace Assets.Scripts.Common.Components
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using Models;
    using Services;
    using UnityEngine;

    public class HttpQueueComponent : MonoBehaviour
    {
        private bool isProcessing;
        /// <summary>
        /// Holds the item in flight so the coroutine can remove it after the request finishes.
        /// </summary>
        private HttpQueueItem item;

        public void Update()
        {
            if (this.isProcessing)
            {
                return;
            }

            item = HttpQueueService.Pop();
            if (item == null)
            {
                return;
            }

            isProcessing = true;

            var headers = new Dictionary<string, string>
            {
                { "Content-Type", "application/json" }
            };

            var serialized = Encoding.UTF8.GetBytes(item.Data);
            // Passing a body makes WWW send a POST.
            var request = new WWW(item.Url, serialized, headers);

            StartCoroutine(this.WaitForRequest(request));
        }

        private IEnumerator WaitForRequest(WWW request)
        {
            while (!request.isDone)
            {
                yield return request;

                if (request.error == null)
                {
                    isProcessing = false;
                    HttpQueueService.Remove(item);
                }
                else
                {
                    isProcessing = false;
                    HttpQueueService.Remove(item);
                }

                if (string.IsNullOrEmpty(request.text))
                {
                    isProcessing = false;
                    HttpQueueService.Remove(item);
                }
            }
        }
    }
}
