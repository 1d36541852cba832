/*
 * Holds pending HTTP requests in insertion order, with the list created on first use. Pop returns
 * the oldest item without removing it, so the caller must call Remove once the item is handled.
 * Push skips an item whose Url and Data equal those of a queued one.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common.Models;

namespace Assets.Scripts.Common.Services
{
    public class HttpQueueService
    {
        private static List<HttpQueueItem> items;

        public static void Push(HttpQueueItem item)
        {
            if (items == null)
            { items = new List<HttpQueueItem>(); }

            if (items.Any(o => o.Url == item.Url && o.Data == item.Data))
            { return; }

            items.Add(item);
        }

        public static HttpQueueItem Pop()
        {
            if (items == null)
            { items = new List<HttpQueueItem>(); }

            var result = items.FirstOrDefault();
            return result;
        }

        public static void Remove(HttpQueueItem item)
        {
            items.Remove(item);
        }
    }
}
