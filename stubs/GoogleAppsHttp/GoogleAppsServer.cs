// Stand-in for Google's web servers as the program calls them over HTTP, answering from the local
// Google Apps folder (the same one the Google.GData stand-in works on):
//   GET  /a/<domain>/                   the domain's sign-in page; when <root>/<domain>/ does not exist the
//                                       page carries the appSetting "ServerError" text
//   POST /m8/feeds/contacts/<domain>/full   a shared contact (Authorization: GoogleLogin auth=<token of a
//                                       user of that domain>), kept as <root>/<domain>/shared/NNNNNN.xml as received
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Google.GData.Client;

namespace GoogleAppsHttp
{
    public class GoogleAppsServer
    {
        #region fields
        private const string m_strDefaultServerError = "Sorry, you've reached a login page for a domain that isn't using Google Apps";
        private HttpListener m_listener;
        private Thread m_thread;
        private LocalStore m_store;
        private string m_serverError;
        private string m_prefix;
        #endregion

        /// <summary>The address the server answers at (http://127.0.0.1:port/).</summary>
        public string Address { get { return m_prefix; } }

        /// <summary>The Google Apps folder the server answers from.</summary>
        public string Folder { get { return m_store == null ? null : m_store.Root; } }

        #region start and stop
        /// <summary>
        /// Listens on 127.0.0.1 at the port of address (e.g. "http://127.0.0.1:8181/") and answers from folder
        /// (a relative folder is taken from this program's folder).
        /// </summary>
        public void Start(string address, string folder)
        {
            if (m_listener != null)
            {
                throw new InvalidOperationException("The server is already started.");
            }
            m_store = new LocalStore(LocalStore.FullPath(folder, AppDomain.CurrentDomain.BaseDirectory));
            m_serverError = ConfigurationManager.AppSettings["ServerError"];
            if (string.IsNullOrEmpty(m_serverError))
            {
                m_serverError = m_strDefaultServerError;
            }
            m_prefix = "http://127.0.0.1:" + new Uri(address).Port + "/";
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(m_prefix);
            m_listener.Start();
            m_thread = new Thread(Listen);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void Stop()
        {
            if (m_listener == null)
            {
                return;
            }
            HttpListener listener = m_listener;
            m_listener = null;
            listener.Close();
            m_thread.Join(2000);
            m_thread = null;
        }

        private void Listen()
        {
            HttpListener listener = m_listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // closed by Stop
                    return;
                }
                ThreadPool.QueueUserWorkItem(Answer, context);
            }
        }
        #endregion

        #region requests
        private void Answer(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            HttpListenerRequest request = context.Request;
            int status;
            try
            {
                string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
                if (request.HttpMethod == "GET" && path.Length == 2 && path[0] == "a")
                {
                    status = DomainPage(context, Uri.UnescapeDataString(path[1]));
                }
                else if (request.HttpMethod == "POST" && path.Length == 5 && path[0] == "m8" && path[1] == "feeds"
                         && path[2] == "contacts" && path[4] == "full")
                {
                    status = SharedContact(context, Uri.UnescapeDataString(path[3]));
                }
                else
                {
                    // Any other method or path gets 404 here, including a GET of a contacts feed
                    // or an update of an existing shared contact, which Google's contacts API
                    // would serve.
                    status = Send(context, 404, "text/plain", "Not Found");
                }
            }
            catch (Exception ex)
            {
                status = Send(context, 500, "text/plain", "Internal Server Error: " + ex.Message);
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.HttpMethod + " " + request.Url.AbsolutePath + " -> " + status);
        }

        /// <summary>GET /a/&lt;domain&gt;/: 200 with the sign-in page, or the ServerError page for an unknown domain.</summary>
        private int DomainPage(HttpListenerContext context, string domain)
        {
            string html;
            string name = Html(domain);
            if (m_store.DomainExists(domain))
            {
                html = "<html><head><title>Google Apps - " + name + "</title></head><body>"
                       + "<h1>" + name + "</h1><p>Sign in to your Google Apps account at " + name + ".</p>"
                       + "<form method=\"post\" action=\"/a/" + name + "/\"><input name=\"Email\" /> @" + name
                       + " <input name=\"Passwd\" type=\"password\" /><input type=\"submit\" value=\"Sign in\" /></form>"
                       + "</body></html>";
            }
            else
            {
                html = "<html><head><title>Google Apps</title></head><body><p>"
                       + Html(m_serverError) + "</p></body></html>";
            }
            return Send(context, 200, "text/html; charset=UTF-8", html);
        }

        /// <summary>POST /m8/feeds/contacts/&lt;domain&gt;/full: 201 with the entry, kept as shared/NNNNNN.xml.</summary>
        private int SharedContact(HttpListenerContext context, string domain)
        {
            string authorization = context.Request.Headers["Authorization"] ?? "";
            string token = authorization.StartsWith("GoogleLogin auth=") ? authorization.Substring("GoogleLogin auth=".Length).Trim() : "";
            string address = LocalStore.TokenAddress(token);
            if (address == null)
            {
                return Send(context, 401, "text/plain", "Unauthorized: Authorization: GoogleLogin auth=<token> required");
            }
            if (!m_store.DomainExists(domain))
            {
                return Send(context, 404, "text/plain", "Not Found: domain " + domain);
            }
            if (!address.EndsWith("@" + domain, StringComparison.OrdinalIgnoreCase))
            {
                return Send(context, 403, "text/plain", "Forbidden: " + address + " is no user of " + domain);
            }
            byte[] entry;
            using (MemoryStream body = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(body);
                entry = body.ToArray();
            }
            string path;
            lock (LocalStore.Sync)
            {
                path = LocalStore.NewNumberedFile(m_store.SharedFolder(domain), ".xml");
                File.WriteAllBytes(path, entry);
            }
            context.Response.Headers["Location"] = m_prefix + "m8/feeds/contacts/" + domain + "/full/" + Path.GetFileNameWithoutExtension(path);
            // The reply body is the posted entry byte for byte, whereas Google's contacts API
            // returns the stored entry with the id, edit links and update time that it assigns.
            return Send(context, 201, "application/atom+xml; charset=UTF-8", entry);
        }

        /// <summary>Text for an HTML page; quotes stay as they are, so that the page carries the ServerError text verbatim.</summary>
        private static string Html(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static int Send(HttpListenerContext context, int status, string contentType, string body)
        {
            return Send(context, status, contentType, Encoding.UTF8.GetBytes(body));
        }

        private static int Send(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
            return status;
        }
        #endregion
    }
}
