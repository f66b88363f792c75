// Stand-in for the reporting web service (OnTraQReporting.asmx): answers the six SOAP 1.1
// operations the viewer calls, document/literal wrapped, namespace http://www.dordara.com/,
// with System.Net.HttpListener on 127.0.0.1. The exchanged types are the web reference's own
// (project 005), read and written with XmlSerializer.
// Start: mono ReportingService.exe <port> [data folder]   (default folder: beside the exe)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ReportViewerDataService.OnTraqReportingWebRef;

namespace ReportingService
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string folder = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory;
            SoapServer server = new SoapServer(int.Parse(args[0]), folder);
            server.Start();
            Console.WriteLine("Reporting service stand-in on " + server.Url);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }

    public class SoapServer
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Ns = "http://www.dordara.com/";

        static readonly Dictionary<string, Type[]> Operations = new Dictionary<string, Type[]>
        {
            { "GetHistoricalPerformanceReport", new[] { typeof(HistoricalPerformanceReportRequest), typeof(HistoricalPerformanceReportResponse) } },
            { "ProcessReportFormat", new[] { typeof(ReportFormatRequest), typeof(ReportFormatRequest) } },
            { "GetServiceGroupsForAgent", new[] { typeof(AgentSGRequest), typeof(AgentSGRequest) } },
            { "GetANIDNISGroups", new[] { typeof(ANIDNIS_SGRequest), typeof(ANIDNIS_SGRequest) } },
            { "GetCustomAgentStatesForAccount", new[] { typeof(CustomAgentStatesRequest), typeof(CustomAgentStatesRequest) } },
            { "GetCiscoCallTypes", new[] { typeof(CiscoCallTypesRequest), typeof(CiscoCallTypesRequest) } },
        };
        static readonly Dictionary<string, XmlSerializer> Serializers = new Dictionary<string, XmlSerializer>();

        readonly HttpListener listener = new HttpListener();
        readonly Service service;
        public readonly string Url;

        public SoapServer(int port, string folder)
        {
            service = new Service(folder);
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            listener.Start();
            System.Threading.Thread t = new System.Threading.Thread(Loop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        static XmlSerializer SerializerFor(Type type, string root)
        {
            lock (Serializers)
            {
                XmlSerializer ser;
                if (!Serializers.TryGetValue(type.Name + "/" + root, out ser))
                {
                    XmlRootAttribute attr = new XmlRootAttribute(root);
                    attr.Namespace = Ns;
                    ser = new XmlSerializer(type, attr);
                    Serializers[type.Name + "/" + root] = ser;
                }
                return ser;
            }
        }

        // Any path and query string (the viewer's URL ends in ?WSDL): the operation is the
        // element in the SOAP body.
        void Answer(HttpListenerContext ctx)
        {
            MemoryStream output = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter w = XmlWriter.Create(output, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // A GET, such as the viewer's ?WSDL request, has no body to load, so it gets a
                    // SOAP fault with status 500 here, where an ASMX service would return its WSDL
                    // description.
                    doc.Load(ctx.Request.InputStream);
                    XmlElement body = (XmlElement)doc.GetElementsByTagName("Body", SoapNs)[0];
                    XmlElement op = FirstElement(body);
                    Type[] types;
                    // The operation is chosen by the body element's name alone, and the SOAPAction
                    // header is never read, whereas an ASMX service routes SOAP 1.1 requests by
                    // that header by default.
                    if (op == null || !Operations.TryGetValue(op.LocalName, out types))
                        throw new InvalidOperationException("Unknown operation");
                    XmlElement param = FirstElement(op);
                    object request = param == null ? Activator.CreateInstance(types[0])
                        : SerializerFor(types[0], param.LocalName).Deserialize(new XmlNodeReader(param));
                    object response = typeof(Service).GetMethod(op.LocalName).Invoke(service, new[] { request });
                    w.WriteStartElement(op.LocalName + "Response", Ns);
                    SerializerFor(types[1], op.LocalName + "Result").Serialize(w, response);
                    w.WriteEndElement();
                }
                catch (Exception ex)
                {
                    if (ex is System.Reflection.TargetInvocationException) ex = ex.InnerException;
                    ctx.Response.StatusCode = 500;
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = output.Length;
            ctx.Response.OutputStream.Write(output.GetBuffer(), 0, (int)output.Length);
            ctx.Response.OutputStream.Close();
        }

        static XmlElement FirstElement(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
                if (child is XmlElement) return (XmlElement)child;
            return null;
        }
    }
}
