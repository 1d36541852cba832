/*
 * One queued request: HttpQueueComponent posts Data to Url as a UTF-8 JSON body.
 */
namespace Assets.Scripts.Common.Models
{
    public class HttpQueueItem
    {
        public HttpQueueItem()
        {
        }

        public string Url { get; set; }
        public string Data { get; set; }
    }
}
