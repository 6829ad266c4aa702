// Stand-in for Unity's UnityWebRequest, WWWForm and DownloadHandler: posts the form through HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// Unity's Result also has DataProcessingError; this stub lacks that member, so no request
        /// here can end with it.
        /// </summary>
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
        }

        private static readonly HttpClient client = new HttpClient();
        private readonly string url;
        private readonly WWWForm form;

        private UnityWebRequest(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
        }

        public Result result { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        /// <summary>A POST of the form's fields, url-encoded.</summary>
        public static UnityWebRequest Post(string uri, WWWForm formData) => new UnityWebRequest(uri, formData);

        public UnityWebRequestAsyncOperation SendWebRequest() => new UnityWebRequestAsyncOperation(Send());

        /// <summary>An answer with an error status is a protocol error, no answer a connection error.</summary>
        private async Task Send()
        {
            try
            {
                using (var answer = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false))
                {
                    downloadHandler.text = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                    result = answer.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    if (!answer.IsSuccessStatusCode)
                        error = $"HTTP/{answer.Version} {(int)answer.StatusCode} {answer.ReasonPhrase}";
                }
            }
            catch (HttpRequestException e)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
        }

        /// <summary>
        /// Empty in this stub, whereas Unity's Dispose releases the request and its handlers.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    /// <summary>Done when the HTTP call has ended.</summary>
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        private readonly Task sending;

        internal UnityWebRequestAsyncOperation(Task sending) { this.sending = sending; }

        public override bool isDone => sending.IsCompleted;
    }
}
