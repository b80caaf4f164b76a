/*
 * Sends one HTTP request off the calling thread and hands an HTTPResponse to a callback. Fields
 * are queued with AddPostData before Start runs Send on the thread pool. Send sends through one
 * HttpClient shared by all requests, bounded by this request's own cancellation timer. Any
 * failure, the timer included, becomes status 0 with the exception message.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LuaFramework {
    /**
     * @class HTTPRequest
     * @brief An HTTP request sent in the background; the callback gets the response on a worker
     * thread (status 0 and Error set when no reply came).
     */
    public class HTTPRequest {
        /// <summary>
        /// The client's own timeout is turned off, so each request's limit comes only from the
        /// CancellationTokenSource in Send.
        /// </summary>
        private static readonly HttpClient s_client = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        private string url;
        private string method;
        private int timeout;
        private Action<HTTPResponse> callback;
        private List<KeyValuePair<string, string>> postData = new List<KeyValuePair<string, string>>();

        public HTTPRequest(string url, string method, int timeout, Action<HTTPResponse> callback) {
            this.url = url;
            this.method = method;
            this.timeout = timeout;
            this.callback = callback;
        }

        /// <summary>
        /// Adds a form field, sent form-urlencoded in the body of a POST.
        /// </summary>
        public void AddPostData(string key, string value) {
            postData.Add(new KeyValuePair<string, string>(key, value));
        }

        public void Start() {
            // Returns at once; the task is not kept, so results come back only through the
            // callback.
            Task.Run(Send);
        }

        private async Task Send() {
            HTTPResponse response;
            try {
                // timeout is in milliseconds: 5000 cancels the send after five seconds, which
                // throws into the catch as status 0.
                using (var request = new HttpRequestMessage(new HttpMethod(method.ToUpperInvariant()), url))
                using (var cts = new System.Threading.CancellationTokenSource(timeout)) {
                    // Only POST carries the form fields; for any other method postData is ignored.
                    if (request.Method == HttpMethod.Post) {
                        request.Content = new FormUrlEncodedContent(postData);
                    }
                    using (HttpResponseMessage reply = await s_client.SendAsync(request, cts.Token)) {
                        response = new HTTPResponse(await reply.Content.ReadAsByteArrayAsync());
                        response.StatusCode = (int)reply.StatusCode;
                        // A non-success reply keeps its body and status code; only Error is added,
                        // so a 404 arrives as StatusCode 404 with its reason phrase.
                        if (!reply.IsSuccessStatusCode) {
                            response.Error = reply.ReasonPhrase;
                        }
                    }
                }
            } catch (Exception e) {
                response = new HTTPResponse();
                response.StatusCode = 0;
                response.Error = e.Message;
            }
            // Sits after the try, so success and failure both reach the callback once.
            if (callback != null) {
                callback(response);
            }
        }
    }
}
