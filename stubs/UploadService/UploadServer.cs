// Stand-in for the favourites web service (Upload.asmx) that SCUpdate backs favourites up to,
// which can't be had here. It answers, on 127.0.0.1, the four SOAP 1.1 document/literal
// operations of SCUpdate's proxy (com/_renvolio/www/Upload.cs): CheckUser, UploadUrl,
// GetScType and GetSc, keeping users' categories and favourites in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace UploadService
{
    /// <summary>
    /// 收藏夹服务
    /// </summary>
    public class UploadServer
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://renvolio.org/";

        /// <summary>
        /// 一个用户的分类和收藏
        /// </summary>
        private class User
        {
            public long ID;
            public string Password;
            public List<string[]> Types = new List<string[]>();      // ID, Title
            public List<string[]> Favorites = new List<string[]>();  // ID, Title, Url, TypeId
        }

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Dictionary<string, User> m_Users = new Dictionary<string, User>();
        private readonly string m_strUrl;

        /// <param name="port">端口</param>
        /// <param name="arrUser">用户, 每项为 name:password</param>
        public UploadServer(int port, IEnumerable<string> arrUser)
        {
            foreach (string strUser in arrUser)
            {
                int index = strUser.IndexOf(':');
                User user = new User();
                user.ID = m_Users.Count + 1;
                user.Password = strUser.Substring(index + 1);
                m_Users[strUser.Substring(0, index)] = user;
            }
            m_strUrl = "http://127.0.0.1:" + port + "/Upload.asmx";
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// 服务地址
        /// </summary>
        public string Url
        {
            get { return m_strUrl; }
        }

        public void Start()
        {
            m_Listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void Listen()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        /// <summary>
        /// 读取请求中的操作, 写出 SOAP 应答
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("soap", SoapNs);
            ns.AddNamespace("r", ServiceNs);
            XmlElement operation = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/r:*", ns);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteStartElement("Body", SoapNs);
                if (operation == null)
                {
                    context.Response.StatusCode = 500;
                    writer.WriteStartElement("Fault", SoapNs);
                    writer.WriteElementString("faultcode", "soap:Client");
                    writer.WriteElementString("faultstring", "Unknown operation");
                    writer.WriteEndElement();
                }
                else
                {
                    writer.WriteStartElement(operation.LocalName + "Response", ServiceNs);
                    string strMsg = Operate(operation, writer);
                    writer.WriteElementString("strMsg", ServiceNs, strMsg);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            byte[] data = stream.ToArray();
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        /// <summary>
        /// 执行操作, 写出结果元素, 返回 strMsg
        /// </summary>
        private string Operate(XmlElement operation, XmlWriter writer)
        {
            string strName = operation.LocalName;
            User user;
            if (!m_Users.TryGetValue(Arg(operation, "strUserName"), out user) || user.Password != Arg(operation, "strPassword"))
            {
                user = null;
            }
            string strMsg = user == null ? "用户名或密码错误" : "";

            writer.WriteStartElement(strName + "Result", ServiceNs);
            if (strName == "CheckUser")
            {
                writer.WriteString(user == null ? "0" : user.ID.ToString());
            }
            else if (strName == "UploadUrl")
            {
                if (user != null)
                {
                    string[] sc = { (user.Favorites.Count + 1).ToString(), Arg(operation, "strTitle"), Arg(operation, "strUrl"), TypeId(user, Arg(operation, "strType")) };
                    user.Favorites.Add(sc);
                }
                writer.WriteString(user == null ? "false" : "true");
            }
            else if (strName == "GetScType" && user != null)
            {
                foreach (string[] type in user.Types)
                {
                    writer.WriteStartElement("SCTypeDown", ServiceNs);
                    writer.WriteElementString("ID", ServiceNs, type[0]);
                    writer.WriteElementString("Title", ServiceNs, type[1]);
                    writer.WriteEndElement();
                }
            }
            else if (strName == "GetSc" && user != null)
            {
                string strTypeId = Arg(operation, "typeId");
                foreach (string[] sc in user.Favorites)
                {
                    if (strTypeId != "-1" && strTypeId != sc[3])
                    {
                        continue;
                    }
                    writer.WriteStartElement("SCDown", ServiceNs);
                    writer.WriteElementString("ID", ServiceNs, sc[0]);
                    writer.WriteElementString("Title", ServiceNs, sc[1]);
                    writer.WriteElementString("Url", ServiceNs, sc[2]);
                    writer.WriteElementString("TypeId", ServiceNs, sc[3]);
                    // 默认分类(0)没有分类名称, 代理得到 null
                    if (sc[3] != "0")
                    {
                        writer.WriteElementString("TypeName", ServiceNs, TypeName(user, sc[3]));
                    }
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
            return strMsg;
        }

        private static string Arg(XmlElement operation, string strName)
        {
            XmlElement arg = operation[strName, ServiceNs];
            return arg == null ? "" : arg.InnerText;
        }

        /// <summary>
        /// 分类ID: 空名称为默认分类 0, 新名称取下一个ID
        /// </summary>
        private static string TypeId(User user, string strTypeName)
        {
            if (strTypeName.Trim() == "")
            {
                return "0";
            }
            foreach (string[] type in user.Types)
            {
                if (type[1] == strTypeName)
                {
                    return type[0];
                }
            }
            string[] newType = { (user.Types.Count + 1).ToString(), strTypeName };
            user.Types.Add(newType);
            return newType[0];
        }

        private static string TypeName(User user, string strTypeId)
        {
            foreach (string[] type in user.Types)
            {
                if (type[0] == strTypeId)
                {
                    return type[1];
                }
            }
            return "";
        }
    }
}
