// Stand-in for the licence server, which always refuses. The real licence service is not to be had;
// this one listens on 127.0.0.1 over HTTPS and speaks SOAP 1.1 as the add-in's ItZirrServiceClient
// does (BasicHttpBinding, transport security). It answers UpdateRegisteredUserDetails with the
// invalid-licence-key status, so no activation ever succeeds, and any other action with a SOAP fault.
// Its certificate is made, and trusted through Mono's own store, by setup-cert.sh.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicenceServer
{
    public class LicenceServer : IDisposable
    {
        /// <summary>
        /// The status the add-in's string table gives ActivateForm_InvalidLicenseKeyNo.
        /// </summary>
        public const int InvalidLicenseKeyStatus = 3;

        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://tempuri.org/";
        private const string ActionPrefix = "http://tempuri.org/ItZirrService/";

        private readonly X509Certificate2 certificate;
        private readonly TcpListener listener;
        private Thread acceptThread;

        /// <summary>
        /// The certificate setup-cert.sh makes.
        /// </summary>
        public static string DefaultCertificatePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "brareLor-licence", "server.pfx");

        public LicenceServer(int port, string certificatePath = null)
        {
            string path = certificatePath ?? DefaultCertificatePath;
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No certificate: run stubs/LicenceServer/setup-cert.sh first.", path);
            }

            this.certificate = new X509Certificate2(path, string.Empty);
            this.listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)this.listener.LocalEndpoint).Port;

        /// <summary>
        /// The address the add-in's LicenceServiceAddress setting takes to reach this server.
        /// </summary>
        public string Address => "https://127.0.0.1:" + this.Port + "/brareLorService/brareLorService.svc";

        public void Start()
        {
            this.listener.Start();
            this.acceptThread = new Thread(this.AcceptLoop) { IsBackground = true, Name = "LicenceServer" };
            this.acceptThread.Start();
        }

        public void Dispose()
        {
            this.listener.Stop();
            this.acceptThread?.Join(5000);
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }

                new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    using (var ssl = new SslStream(client.GetStream(), false))
                    {
                        ssl.AuthenticateAsServer(this.certificate, false, SslProtocols.Tls12, false);
                        this.Handle(ssl);
                    }
                }
                catch (Exception ex)
                {
                    // A request that cannot be read gets no HTTP reply at all, only a closed
                    // connection, where HTTP expects a 400 answer to a malformed request.
                    Console.Error.WriteLine("LicenceServer: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads one HTTP request and writes its answer; the connection closes after it.
        /// </summary>
        private void Handle(Stream stream)
        {
            string requestLine = ReadLine(stream);
            if (string.IsNullOrEmpty(requestLine))
            {
                return;
            }

            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }

            if (!requestLine.StartsWith("POST ", StringComparison.Ordinal))
            {
                Write(stream, "405 Method Not Allowed", "text/plain", "Only SOAP POST requests are served.");
                return;
            }

            string value;
            if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                byte[] proceed = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(proceed, 0, proceed.Length);
                stream.Flush();
            }

            byte[] body = ReadBody(stream, headers);
            string action = headers.TryGetValue("SOAPAction", out value) ? value.Trim('"') : string.Empty;
            string operation = OperationOf(body);

            if (operation == null)
            {
                Write(stream, "500 Internal Server Error", "text/xml; charset=utf-8", Fault("s:Client", "The request is not a SOAP 1.1 envelope."));
            }
            else if (action == ActionPrefix + "UpdateRegisteredUserDetails" && operation == "UpdateRegisteredUserDetails")
            {
                string reply = "<UpdateRegisteredUserDetailsResponse xmlns=\"" + ServiceNamespace + "\">"
                    + "<UpdateRegisteredUserDetailsResult>" + InvalidLicenseKeyStatus + "</UpdateRegisteredUserDetailsResult>"
                    + "</UpdateRegisteredUserDetailsResponse>";
                Write(stream, "200 OK", "text/xml; charset=utf-8", Envelope(reply));
            }
            else
            {
                Write(stream, "500 Internal Server Error", "text/xml; charset=utf-8", Fault("s:Client", "The licence server refuses the action '" + action + "'."));
            }
        }

        /// <summary>
        /// The local name of the body's wrapper element, or null when the body is no SOAP envelope.
        /// </summary>
        private static string OperationOf(byte[] body)
        {
            try
            {
                var doc = new XmlDocument();
                doc.Load(new MemoryStream(body));
                var ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("s", SoapNamespace);
                XmlNode wrapper = doc.SelectSingleNode("/s:Envelope/s:Body/*", ns);
                return wrapper != null && wrapper.NamespaceURI == ServiceNamespace ? wrapper.LocalName : null;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"" + SoapNamespace + "\"><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        private static string Fault(string code, string reason)
        {
            return Envelope("<s:Fault><faultcode>" + code + "</faultcode><faultstring xml:lang=\"en-US\">"
                + SecurityElement.Escape(reason) + "</faultstring></s:Fault>");
        }

        private static void Write(Stream stream, string status, string contentType, string body)
        {
            byte[] content = Encoding.UTF8.GetBytes(body);
            // Every answer closes the connection, so each connection carries one request, where an
            // HTTP/1.1 server keeps it open for more unless told otherwise; the client must
            // reconnect for each call.
            string head = "HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + content.Length
                + "\r\nConnection: close\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        private static byte[] ReadBody(Stream stream, Dictionary<string, string> headers)
        {
            string value;
            var body = new MemoryStream();
            if (headers.TryGetValue("Transfer-Encoding", out value) && value.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                for (int size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16); size > 0; size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16))
                {
                    Copy(stream, body, size);
                    ReadLine(stream);
                }

                while (!string.IsNullOrEmpty(ReadLine(stream)))
                {
                }
            }
            else if (headers.TryGetValue("Content-Length", out value))
            {
                Copy(stream, body, int.Parse(value));
            }

            return body.ToArray();
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            byte[] buffer = new byte[8192];
            while (count > 0)
            {
                int read = from.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }

                to.Write(buffer, 0, read);
                count -= read;
            }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b >= 0; b = stream.ReadByte())
            {
                if (b == '\n')
                {
                    return line.ToString().TrimEnd('\r');
                }

                line.Append((char)b);
            }

            return line.Length > 0 ? line.ToString() : null;
        }
    }
}
