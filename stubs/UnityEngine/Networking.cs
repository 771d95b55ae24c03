// Stand-in for the Unity engine: not Unity. UnityWebRequest on HttpClient; the setting GAME_SERVER
// replaces the scheme and host of every URL, so that every request reaches the server it names.
using System;
using System.Net;
using System.Net.Http;
using System.Threading;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text = "";
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    /// <summary>SendWebRequest completes the request at once; the coroutine resumes the next frame.</summary>
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        public string url;
        public int timeout;
        public string error;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                using CancellationTokenSource cancel = new CancellationTokenSource(timeout > 0 ? TimeSpan.FromSeconds(timeout) : TimeSpan.FromSeconds(60));
                // With timeout 0 the request is still cut off after 60 seconds, whereas Unity
                // treats 0 as no timeout.
                HttpResponseMessage response = client.GetAsync(route(url), cancel.Token).GetAwaiter().GetResult();
                downloadHandler.text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = "Cannot connect to destination host: " + e.Message;
            }
            return new UnityWebRequestAsyncOperation();
        }

        public void Dispose()
        {
        }

        static string route(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (string.IsNullOrEmpty(server))
            {
                return url;
            }
            int host = url.IndexOf("://") + 3;
            int path = url.IndexOf('/', host);
            return server.TrimEnd('/') + (path < 0 ? "/" : url.Substring(path));
        }
    }
}
