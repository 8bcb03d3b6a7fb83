// A stand-in for the call-flow provisioning web service, which can't be had here: a small SOAP 1.1
// server on HttpListener, bound to 127.0.0.1, that answers the five operations of
// CallFlowProvisioningService (document/literal wrapped) and keeps the files in memory by name.
// generateSpeech hands the text to espeak-ng and stores the WAV file that it writes.
namespace CallFlowProvisioningStub
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Linq;

    public class StubService : IDisposable
    {
        private const string Namespace = "http://sdk.bt.com/2007/04/CallFlowProvisioning";
        private const string Action = Namespace + "#";
        private static readonly XNamespace Ns = Namespace;
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private class StoredFile
        {
            public byte[] Content;
            public DateTime LastUpdateTime;
        }

        private class Fault : Exception
        {
            public readonly string Code;

            public Fault(string code, string message) : base(message)
            {
                this.Code = code;
            }
        }

        private readonly Dictionary<string, StoredFile> files = new Dictionary<string, StoredFile>();
        private readonly HttpListener listener = new HttpListener();

        public StubService(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            new StubService(int.Parse(args[0]));
            Console.WriteLine("Call-flow provisioning stand-in listening on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement content;
            try
            {
                XElement request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                content = Dispatch((context.Request.Headers["SOAPAction"] ?? "").Trim('"'), request);
                context.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                Fault fault = e as Fault ?? new Fault("Server", e.Message);
                content = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:" + fault.Code),
                    new XElement("faultstring", fault.Message),
                    new XElement("detail"));
                context.Response.StatusCode = 500;
            }
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private XElement Dispatch(string action, XElement request)
        {
            Func<string, string> value = name => (string)request.Element(Ns + name);
            switch (action)
            {
                case Action + "putFile":
                    Store(value("name"), Convert.FromBase64String(value("fileContent")), XmlConvert.ToBoolean(value("overwrite")));
                    return Response("putFile", new XElement(Ns + "status", "OK"));
                case Action + "listFiles":
                    lock (files)
                    {
                        return Response("listFiles", new XElement(Ns + "fileInfos", files.Select(file => new XElement(Ns + "fileInfo",
                            new XElement(Ns + "name", file.Key),
                            new XElement(Ns + "lastUpdateTime", XmlConvert.ToString(file.Value.LastUpdateTime, XmlDateTimeSerializationMode.Utc))))));
                    }
                case Action + "getFile":
                    lock (files)
                    {
                        return Response("getFile", new XElement(Ns + "fileContent", Convert.ToBase64String(Find(value("name")).Content)));
                    }
                case Action + "deleteFile":
                    lock (files)
                    {
                        Find(value("name"));
                        files.Remove(value("name"));
                    }
                    return Response("deleteFile", new XElement(Ns + "status", "OK"));
                case Action + "generateSpeech":
                    Store(value("name"), Speak(value("text"), value("voice")), XmlConvert.ToBoolean(value("overwrite")));
                    return Response("generateSpeech", new XElement(Ns + "status", "OK"));
                default:
                    throw new Fault("Client", "Unknown SOAPAction: " + action);
            }
        }

        private static XElement Response(string operation, XElement result)
        {
            return new XElement(Ns + (operation + "Response"), result);
        }

        private StoredFile Find(string name)
        {
            StoredFile file;
            if (!files.TryGetValue(name, out file))
            {
                throw new Fault("Client", "File not found: " + name);
            }
            return file;
        }

        private void Store(string name, byte[] content, bool overwrite)
        {
            lock (files)
            {
                if (!overwrite && files.ContainsKey(name))
                {
                    throw new Fault("Client", "File already exists: " + name);
                }
                files[name] = new StoredFile { Content = content, LastUpdateTime = DateTime.UtcNow };
            }
        }

        private static byte[] Speak(string text, string voice)
        {
            string wav = Path.GetTempFileName();
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("espeak-ng", "-v \"" + voice + "\" -w \"" + wav + "\" --stdin")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (Process espeak = Process.Start(start))
                {
                    espeak.StandardInput.Write(text);
                    espeak.StandardInput.Close();
                    string output = espeak.StandardOutput.ReadToEnd() + espeak.StandardError.ReadToEnd();
                    espeak.WaitForExit();
                    if (espeak.ExitCode != 0)
                    {
                        throw new Fault("Server", "espeak-ng failed: " + output.Trim());
                    }
                }
                return File.ReadAllBytes(wav);
            }
            finally
            {
                File.Delete(wav);
            }
        }
    }
}
