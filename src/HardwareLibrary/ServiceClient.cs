/*
 * Each call builds one HttpWebRequest from BaseUrl joined to a path, adds every stored header,
 * writes a JSON body when one is given, and deserializes the whole response text into T with
 * JavaScriptSerializer. Get and Post both go through Send and differ only in the method and the
 * body.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace HardwareLibrary
{
    /// <summary>
    /// A JSON client of one cloud host. An answer that is no success throws its WebException.
    /// </summary>
    public class ServiceClient
    {
        public string BaseUrl { get; set; }
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public T Get<T>(string path)
        {
            return Send<T>("GET", path, null);
        }

        public T Post<T>(object body, string path)
        {
            return Send<T>("POST", path, new JavaScriptSerializer().Serialize(body));
        }

        private T Send<T>(string method, string path, string body)
        {
            // BaseUrl and path are joined as plain strings, so exactly one of them should carry
            // the slash between them; two slashes or none stay in the address as written.
            var request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
            request.Method = method;
            request.Accept = "application/json";
            // Headers are added to each new request, so a change to the dictionary applies to
            // every later call.
            foreach (var header in Headers)
                request.Headers.Add(header.Key, header.Value);

            // Only Post passes a body, so a GET sends no content and sets no content type.
            if (body != null)
            {
                request.ContentType = "application/json";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(body);
            }

            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return new JavaScriptSerializer().Deserialize<T>(reader.ReadToEnd());
        }
    }
}
