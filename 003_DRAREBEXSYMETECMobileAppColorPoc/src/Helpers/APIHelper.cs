/*
 * Sends HTTP requests to a URL made by joining a server base and an endpoint as plain strings, and
 * returns either the response body as text or the response message itself. GET calls go from the
 * dictionary overload of ProcessAPIAsync into GetRequest, which merges the given query parameters
 * into the URL. POST calls go from the JSON overloads into Request, and an optional token becomes
 * a bearer Authorization header. The three ProcessAPI entry points each create their own
 * HttpClient in a using block, while Request and GetRequest only use the client passed to them.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System;
using System.Web;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;


namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public class APIHelper
    {
        public static async Task<string> ProcessAPIAsync(string serverUrl, string endpoint, Dictionary<string, string> header, Dictionary<string, string> queryStrings)
        {
            string apiEndpoint = serverUrl + endpoint;

            using (HttpClient httpClient = new HttpClient())
            {
                foreach (KeyValuePair<string, string> entry in header)
                {
                    httpClient.DefaultRequestHeaders.Add(entry.Key, entry.Value);
                }

                // The body is read as a string whatever the status code is, so an error response
                // comes back as text just like a success.
                HttpResponseMessage response = await GetRequest(httpClient, apiEndpoint, header, queryStrings);
                string responseContent = await response.Content.ReadAsStringAsync();
                return responseContent;
            }

        }

        public static async Task<string> ProcessAPIAsync(string serverUrl, string endpoint, string jsonData, string token = "")
        {
            string apiEndpoint = serverUrl + endpoint;
            Dictionary<string, string> headers = new Dictionary<string, string>();
            // A null or empty token sends no Authorization header; otherwise a token such as "abc"
            // is sent as "Bearer abc".
            if (string.IsNullOrEmpty(token) == false)
            {
                headers.Add("Authorization", "Bearer " + token);
            }
            using (HttpClient httpClient = new HttpClient())
            {
                HttpResponseMessage response = await Request(httpClient, HttpMethod.Post, apiEndpoint, jsonData, headers);
                string responseContent = await response.Content.ReadAsStringAsync();
                return responseContent;
            }
        }

        public static async Task<HttpResponseMessage> ProcessAPIResponseAsync(string serverUrl, string endpoint, string jsonData, string token = "")
        {
            string apiEndpoint = serverUrl + endpoint;
            Dictionary<string, string> headers = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(token) == false)
            {
                headers.Add("Authorization", "Bearer " + token);
            }
            using (HttpClient httpClient = new HttpClient())
            {
                HttpResponseMessage response = await Request(httpClient, HttpMethod.Post, apiEndpoint, jsonData, headers);
                return response;
            }
        }

        /// <summary>
        /// Builds one message from the method and the URL, which must be absolute because new Uri
        /// throws on a relative or malformed string, and copies each header onto it.
        /// </summary>
        public static async Task<HttpResponseMessage> Request(HttpClient httpClient, HttpMethod pMethod, string pUrl, string pJsonContent, Dictionary<string, string> pHeaders)
        {
            var httpRequestMessage = new HttpRequestMessage();
            httpRequestMessage.Method = pMethod;
            httpRequestMessage.RequestUri = new Uri(pUrl);

            foreach (KeyValuePair<string, string> entry in pHeaders)
            {
                httpRequestMessage.Headers.Add(entry.Key, entry.Value);
            }

            // Only POST gets a body, sent as UTF-8 JSON; for any other method pJsonContent is
            // ignored and no content is sent.
            switch (pMethod.Method)
            {
                case "POST":
                    HttpContent postData = new StringContent(pJsonContent, Encoding.UTF8, "application/json");
                    httpRequestMessage.Content = postData;
                    break;
            }

            var response = await httpClient.SendAsync(httpRequestMessage);
            return response;
        }

        public static async Task<HttpResponseMessage> GetRequest(HttpClient httpClient, string pUrl, Dictionary<string, string> pHeaders, Dictionary<string, string> queryStrings)
        {
            var httpRequestMessage = new HttpRequestMessage
            {
                Method = HttpMethod.Get
            };

            UriBuilder ub = new UriBuilder(pUrl);
            if (ub.Uri.IsDefaultPort)
            {
                ub.Port = -1;
            }
            // Query parameters already in pUrl are parsed first so they are kept. The indexer
            // below overwrites a key that already exists rather than adding it twice, so "?a=1"
            // plus {a:"2", b:"3"} gives "a=2&b=3".
            var queryStr = HttpUtility.ParseQueryString(ub.Query);

            foreach (KeyValuePair<string, string> entry in queryStrings)
            {
                queryStr[entry.Key] = entry.Value;
            }

            // ToString on the parsed collection URL-encodes keys and values before they go back
            // into the URI.
            ub.Query = queryStr.ToString();

            var finalUrl = ub.ToString();

            httpRequestMessage.RequestUri = new Uri(finalUrl);

            foreach (KeyValuePair<string, string> entry in pHeaders)
            {
                httpRequestMessage.Headers.Add(entry.Key, entry.Value);
            }

            var response = await httpClient.SendAsync(httpRequestMessage);
            return response;
        }
    }
}
