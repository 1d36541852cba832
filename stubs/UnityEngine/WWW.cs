// Stand-in for UnityEngine.WWW: a POST through HttpClient, which follows the http_proxy setting.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// The proxy is the one in force when the WWW is made.
    /// </summary>
    public class WWW
    {
        private readonly int frame;
        private readonly Task request;

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.frame = Time.frameCount;
            this.request = this.Post(url, postData, headers);
        }

        /// <summary>
        /// True once the answer or the failure has arrived, and never in the frame in which the WWW was made.
        /// </summary>
        public bool isDone
        {
            get { return this.request.IsCompleted && Time.frameCount > this.frame; }
        }

        /// <summary>
        /// Null for a 2xx answer, and the message otherwise.
        /// </summary>
        public string error { get; private set; }

        public string text { get; private set; }

        private async Task Post(string url, byte[] postData, Dictionary<string, string> headers)
        {
            using (var client = new HttpClient(new HttpClientHandler { Proxy = HttpClient.DefaultProxy }))
            using (var content = new ByteArrayContent(postData))
            {
                foreach (var header in headers)
                {
                    content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }

                try
                {
                    using (var response = await client.PostAsync(url, content))
                    {
                        this.text = await response.Content.ReadAsStringAsync();
                        this.error = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception exception)
                {
                    this.text = string.Empty;
                    this.error = exception.Message;
                }
            }
        }
    }
}
