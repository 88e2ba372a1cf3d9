// Stand-in for UnityEngine.WWW: a real HTTP GET through HttpClient in the background. The
// standard http_proxy setting is read for each request.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            download = Task.Run(async () =>
            {
                string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
                using (var handler = new HttpClientHandler { UseProxy = proxy != null, Proxy = proxy != null ? new WebProxy(proxy) : null })
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
                using (var response = await client.GetAsync(url))
                {
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsByteArrayAsync();
                }
            });
        }

        /// <summary>
        /// Unity's WWW has no such method; here it blocks until the download ends and swallows the
        /// failure, which error then reports as the innermost exception's message.
        /// </summary>
        internal void Wait()
        {
            try { download.Wait(); } catch (AggregateException) { }
        }

        public bool isDone { get { return download.IsCompleted; } }

        /// <summary>Null while loading and after a good answer.</summary>
        public string error
        {
            get
            {
                if (!download.IsFaulted) return null;
                Exception e = download.Exception.GetBaseException();
                return e.Message;
            }
        }

        public byte[] bytes { get { return download.IsCompletedSuccessfully ? download.Result : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public string data { get { return text; } }

        public void LoadImageIntoTexture(Texture2D texture) { texture.Load(bytes); }
    }
}
