// Stand-in for two servers the app calls that can't be had here, both on 127.0.0.1:
// - the order intake behind ApiConstants.ApiEndpoint + SubmitSwatchOrder ("api/SampleToQueue"):
//   takes the posted order (the app's ColorSwatchForm as JSON), checks it has a name, an address
//   and at least one colour, stores it as a JSON file in FOLDER/orders and answers 200 or 400;
// - the data server behind the DcpFiles URLs: GET /<file name> serves FOLDER/data/<file name>.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Servers
{
    public class StandInServer : IDisposable
    {
        HttpListener _Listener;
        string _OrdersFolder;

        public string DataFolder { get; private set; }

        // Where each request is reported; nowhere by default.
        public Action<string> Log { get; set; } = s => { };

        /// <summary>
        /// Starts listening on 127.0.0.1 (port 0 takes a free one) and gives the base URL, ending
        /// in a slash as ApiConstants.ApiEndpoint does.
        /// </summary>
        public string Start(string folder, int port = 0)
        {
            _OrdersFolder = Directory.CreateDirectory(Path.Combine(folder, "orders")).FullName;
            DataFolder = Directory.CreateDirectory(Path.Combine(folder, "data")).FullName;
            if (port == 0)
            {
                // HttpListener can't take port 0 itself: ask the system for a free one.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            var baseUrl = $"http://127.0.0.1:{port}/";
            _Listener = new HttpListener();
            _Listener.Prefixes.Add(baseUrl);
            _Listener.Start();
            Task.Run(Listen);
            return baseUrl;
        }

        public void Stop()
        {
            _Listener?.Close();
        }

        public void Dispose() => Stop();

        async Task Listen()
        {
            try
            {
                while (true)
                {
                    var context = await _Listener.GetContextAsync();
                    _ = Task.Run(() => Handle(context));
                }
            }
            catch (Exception) when (!_Listener.IsListening)
            {
            }
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/');
            try
            {
                if (request.HttpMethod == "POST" && path == "api/SampleToQueue")
                {
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        TakeOrder(context.Response, reader.ReadToEnd());
                    }
                }
                else
                {
                    ServeDataFile(context.Response, path);
                }
            }
            catch (Exception ex)
            {
                Log($"{request.HttpMethod} /{path}: {ex.Message}");
                Answer(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        void TakeOrder(HttpListenerResponse response, string body)
        {
            string problem = CheckOrder(body);
            string file = Path.Combine(_OrdersFolder, $"{DateTime.UtcNow:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.json");
            if (problem == null)
            {
                File.WriteAllText(file, body);
            }

            Log(problem == null ? $"order stored: {Path.GetFileName(file)}" : $"order refused: {problem}");
            string answer = $"{{\"Result\":\"{(problem == null ? "Success" : "Failure")}\",\"Message\":\"{JsonEncodedText.Encode(problem ?? Path.GetFileNameWithoutExtension(file))}\"}}";
            Answer(response, problem == null ? 200 : 400, "application/json", Encoding.UTF8.GetBytes(answer));
        }

        /// <summary>
        /// The order is the app's ColorSwatchForm: FirstName, LastName, Address1, City, State,
        /// PostalCode, Country, EmailAddress, Brand and Swatches (Name, Number, Size, Quantity,
        /// R, G, B). Gives what it lacks, or null when it has a name, an address and a colour.
        /// </summary>
        static string CheckOrder(string body)
        {
            JsonElement order;
            try
            {
                order = JsonDocument.Parse(body).RootElement;
            }
            catch (JsonException)
            {
                return "not a JSON order";
            }

            return !HasText(order, "FirstName") || !HasText(order, "LastName") ? "no name"
                : !HasText(order, "Address1") ? "no address"
                : !order.TryGetProperty("Swatches", out var swatches) || swatches.ValueKind != JsonValueKind.Array || !swatches.EnumerateArray().Any(x => HasText(x, "Number")) ? "no colour"
                : null;
        }

        static bool HasText(JsonElement element, string name)
        {
            return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String && !string.IsNullOrWhiteSpace(value.GetString());
        }

        /// <summary>
        /// Any request but an order: the app asks for DcpFiles.json, then the data files it names and their images
        /// (e.g. Images/Room1.jpg), each relative to the base URL.
        /// </summary>
        void ServeDataFile(HttpListenerResponse response, string path)
        {
            string file = Path.GetFullPath(Path.Combine(DataFolder, path));
            bool found = file.StartsWith(DataFolder + Path.DirectorySeparatorChar) && File.Exists(file);
            Log(found ? $"GET /{path}" : $"GET /{path}: not found");
            Answer(response, found ? 200 : 404, path.EndsWith(".json") ? "application/json" : "application/octet-stream",
                found ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("Not found"));
        }

        static void Answer(HttpListenerResponse response, int status, string contentType, byte[] content)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.OutputStream.Close();
        }
    }
}
