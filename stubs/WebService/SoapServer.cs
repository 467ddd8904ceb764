// Stand-in for the ASMX host of the COSFIM web service: takes the SOAP 1.1 document/literal
// requests that WebServiceWrapper (SoapHttpClientProtocol) posts to
// http://{ServiceIP}/COSFIMWebService/Provider.asmx and answers them as ASMX would.
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace DRARODOR.WebServices
{
    #region 클래스 이름 : SoapServer
    /// <summary>
    /// HttpListener 로 SOAP 요청을 받아 ProviderService 를 호출합니다.
    /// </summary>
    public class SoapServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "DRARODOR.WebServices";

        private readonly HttpListener listener = new HttpListener();
        private readonly ProviderService service;

        /// <summary>
        /// SoapServer 클래스의 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="port">127.0.0.1 에서 들을 포트</param>
        /// <param name="service">동작을 수행할 서비스</param>
        public SoapServer(int port, ProviderService service)
        {
            this.service = service;
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        #region 메서드 : Run()
        /// <summary>
        /// 요청을 받아 스레드 풀에서 처리합니다. 끝나지 않습니다.
        /// </summary>
        public void Run()
        {
            listener.Start();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state => Handle((HttpListenerContext)state), context);
            }
        }
        #endregion

        #region 메서드 : Handle(HttpListenerContext context)
        /// <summary>
        /// 요청 하나를 처리합니다.
        /// </summary>
        /// <param name="context">HTTP 요청과 응답</param>
        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;

            try
            {
                // Only a POST to a path ending in /Provider.asmx is served, and anything else gets
                // an empty 404 in this stub; ASMX answers a GET on the .asmx with its HTML service
                // help page.
                if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/Provider.asmx", StringComparison.OrdinalIgnoreCase))
                {
                    response.StatusCode = 404;
                    return;
                }

                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);

                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SoapNamespace);
                XmlElement operation = request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns) as XmlElement;

                byte[] body;
                try
                {
                    body = Envelope(writer => Invoke(operation, writer));
                    response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine((operation != null ? operation.LocalName : "?") + ": " + ex.Message);
                    // The faultstring here is the bare exception message, whereas ASMX wraps it as
                    // "Server was unable to process request. ---> " followed by the message.
                    body = Envelope(writer => WriteFault(writer, ex.Message));
                    response.StatusCode = 500;
                }

                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                response.StatusCode = 400;
            }
            finally
            {
                response.Close();
            }
        }
        #endregion

        #region 메서드 : Invoke(XmlElement operation, XmlWriter writer)
        /// <summary>
        /// 요청 요소의 이름으로 동작을 골라 수행하고 &lt;OpResponse&gt; 를 씁니다.
        /// </summary>
        /// <param name="operation">soap:Body 의 요청 요소</param>
        /// <param name="writer">응답을 쓸 XmlWriter</param>
        private void Invoke(XmlElement operation, XmlWriter writer)
        {
            if (operation == null || operation.NamespaceURI != ServiceNamespace)
                throw new ArgumentException("알 수 없는 요청입니다.");

            // This stub picks the operation by the local name of the soap:Body child and never
            // reads the SOAPAction header; ASMX by default routes document/literal requests on
            // that header.
            string name = operation.LocalName;

            writer.WriteStartElement(name + "Response", ServiceNamespace);

            switch (name)
            {
                case "Connect":
                    writer.WriteElementString("ConnectResult", ServiceNamespace, XmlConvert.ToString(service.Connect()));
                    break;

                case "Login":
                    LoginSet set = service.Login(Value(operation, "id"), Value(operation, "password"));
                    writer.WriteStartElement("LoginResult", ServiceNamespace);
                    writer.WriteElementString("LoginCheck", ServiceNamespace, set.LoginCheck.ToString());
                    WriteOptional(writer, "Name", set.Name);
                    WriteOptional(writer, "JobName", set.JobName);
                    WriteOptional(writer, "Organization", set.Organization);
                    writer.WriteElementString("Power", ServiceNamespace, set.Power.ToString());
                    writer.WriteElementString("HydrodataModify", ServiceNamespace, XmlConvert.ToString(set.HydrodataModify));
                    writer.WriteElementString("AnalysisresultSave", ServiceNamespace, XmlConvert.ToString(set.AnalysisresultSave));
                    writer.WriteEndElement();
                    break;

                case "ExecDataSet":
                    DataSet ds = service.ExecDataSet(Value(operation, "tableName"), Value(operation, "strQuery"));
                    writer.WriteStartElement("ExecDataSetResult", ServiceNamespace);
                    // ASMX 가 DataSet 을 돌려줄 때와 같이 스키마와 diffgram 을 씁니다.
                    ((IXmlSerializable)ds).WriteXml(writer);
                    writer.WriteEndElement();
                    break;

                case "ExecCommand":
                    int count = service.ExecCommand(Value(operation, "strQuery"));
                    writer.WriteElementString("ExecCommandResult", ServiceNamespace, XmlConvert.ToString(count));
                    break;

                case "FileUpLoad":
                    XmlElement data = Child(operation, "data");
                    if (data == null)
                        throw new ArgumentException("data 가 없습니다.");
                    string binary = Value(data, "BinaryData");
                    service.FileUpLoad(Value(data, "TableName"), Value(data, "ColumnName"), Value(data, "IndexColumnName"),
                        Value(data, "IndexColumnValue"), binary == null ? null : Convert.FromBase64String(binary));
                    break;

                case "FileDownLoad":
                    FileData file = service.FileDownLoad(Value(operation, "tableName"), Value(operation, "fileColumnName"),
                        Value(operation, "byteColumnName"), Value(operation, "indexColumnName"), Value(operation, "indexColumnValue"));
                    writer.WriteStartElement("FileDownLoadResult", ServiceNamespace);
                    WriteOptional(writer, "FileName", file.FileName);
                    if (file.FileByte != null)
                    {
                        writer.WriteStartElement("FileByte", ServiceNamespace);
                        writer.WriteBase64(file.FileByte, 0, file.FileByte.Length);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    break;

                default:
                    throw new ArgumentException("지원하지 않는 동작입니다: " + name);
            }

            writer.WriteEndElement();
        }
        #endregion

        #region 메서드 : Envelope, WriteFault, WriteOptional, Child, Value
        /// <summary>
        /// soap:Envelope/soap:Body 안에 내용을 써서 UTF-8 바이트로 돌려 줍니다.
        /// </summary>
        private static byte[] Envelope(Action<XmlWriter> content)
        {
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);

            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("Body", SoapNamespace);
                content(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            return stream.ToArray();
        }

        /// <summary>
        /// soap:Fault 를 씁니다.
        /// </summary>
        private static void WriteFault(XmlWriter writer, string message)
        {
            writer.WriteStartElement("Fault", SoapNamespace);
            writer.WriteStartElement("faultcode", string.Empty);
            writer.WriteQualifiedName("Server", SoapNamespace);
            writer.WriteEndElement();
            writer.WriteElementString("faultstring", string.Empty, message);
            writer.WriteEndElement();
        }

        /// <summary>
        /// 값이 null 이 아니면 요소를 씁니다 (XmlSerializer 는 null 필드를 쓰지 않음).
        /// </summary>
        private static void WriteOptional(XmlWriter writer, string name, string value)
        {
            if (value != null)
                writer.WriteElementString(name, ServiceNamespace, value);
        }

        /// <summary>
        /// 이름이 같은 자식 요소를 찾습니다.
        /// </summary>
        private static XmlElement Child(XmlElement parent, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement && node.LocalName == name)
                    return (XmlElement)node;

            return null;
        }

        /// <summary>
        /// 자식 요소의 글자 값을 돌려 줍니다. 요소가 없거나 xsi:nil 이면 null 입니다.
        /// </summary>
        private static string Value(XmlElement parent, string name)
        {
            XmlElement element = Child(parent, name);

            if (element == null || element.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true")
                return null;

            return element.InnerText;
        }
        #endregion
    }
    #endregion
}
