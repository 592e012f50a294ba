/*
 * Runs the shop site as one child process for the whole test run, installs it through its own
 * wizard on demand, and gives tests a cookie-keeping HTTP client and direct database access.
 * SiteFixture's constructor launches start.sh on free ports and polls until the install page
 * answers. Install then runs the wizard once under a lock and keeps any failure, so later callers
 * fail fast. Browser holds the last URL and HTML, which Submit parses to build the next request,
 * so Submit must follow an Open or another Submit. Db opens a new connection per call to the
 * database the wizard created.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// The installer reaches the stand-in as "server 127.0.0.1", that is port 1433, which the "SqlServer"
// collection uses too: the collections run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shop.Tests
{
    /// <summary>
    /// The site as the start command runs it: start.sh --no-build (the build comes first, as in CI)
    /// with a run folder and site port of its own; start.sh starts the SQL Server stand-in on
    /// 127.0.0.1:1433 (the installer's "server 127.0.0.1" means that port), FastCGI and nginx.
    /// Install() runs the installer pages once, as a new user would; tests that need a shop call it.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// The database name the wizard is told to create; Db's connection string uses the same
        /// constant.
        /// </summary>
        public const string DbName = "shopdb";
        public const string AdminID = "admin";
        public const string AdminPwd = "admin888";

        /// <summary>
        /// Started under setsid, so its id also names a new process group, which Dispose signals as
        /// a whole.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// Filled by output and error handlers that run on other threads, so every read and write
        /// takes lock(output).
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();
        private readonly object installLock = new object();
        /// <summary>
        /// installed and installError are only touched under installLock.
        /// </summary>
        private bool installed;
        private Exception installError;

        public string RootDir { get; private set; }
        public string RunDir { get; private set; }
        public string SiteDir { get { return Path.Combine(RunDir, "site"); } }
        public string BaseUrl { get; private set; }

        public SiteFixture()
        {
            RootDir = FindRoot();
            // A fresh temp folder per run keeps one run's files apart from another's; Dispose
            // deletes it.
            RunDir = Path.Combine(Path.GetTempPath(), "shop-site-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The site and FastCGI each get their own port from FreePort.
            int sitePort = FreePort();
            BaseUrl = "http://127.0.0.1:" + sitePort;

            ProcessStartInfo psi = new ProcessStartInfo("setsid", "bash start.sh --no-build");
            psi.WorkingDirectory = RootDir;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["SITE_PORT"] = sitePort.ToString();
            psi.EnvironmentVariables["FASTCGI_PORT"] = FreePort().ToString();
            psi.EnvironmentVariables["SQLSERVER_PORT"] = "1433";
            psi.EnvironmentVariables["RUN_DIR"] = RunDir;
            process = Process.Start(psi);
            // e.Data is null at the end of a stream, and AppendLine(null) adds just an empty line.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            // the first request compiles the markup, so allow a while
            DateTime until = DateTime.Now.AddMinutes(4);
            while (true)
            {
                // A script that exits, or four minutes without an answer, both end in Dispose and
                // an error carrying the whole log.
                if (process.HasExited || DateTime.Now > until)
                {
                    string log;
                    lock (output) log = output.ToString();
                    // Called by hand because a constructor that throws leaves no fixture object
                    // for the test framework to dispose.
                    Dispose();
                    throw new InvalidOperationException("start.sh did not serve the site:\n" + log);
                }
                string started;
                lock (output) started = output.ToString();
                // The site URL appearing in the log is taken as the sign that the web server is
                // up; only then is the install page requested.
                if (started.Contains(BaseUrl))
                {
                    Browser b = new Browser(BaseUrl);
                    try
                    {
                        // A non-OK status, or a WebException such as a refused connection, leads
                        // to another try half a second later.
                        if (b.Open("/install/index.aspx") == HttpStatusCode.OK) break;
                    }
                    catch (WebException) { }
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Runs the install wizard once: a new database and login on the stand-in, the base data,
        /// the demo data step, connStr written and the site published; it ends at the admin sign-in.
        /// </summary>
        public void Install()
        {
            lock (installLock)
            {
                if (installed) return;
                // A kept failure is rethrown as the inner exception, so one broken install does
                // not rerun the wizard for every test.
                if (installError != null) throw new InvalidOperationException("the install failed before", installError);
                try
                {
                    RunInstall();
                }
                catch (Exception ex)
                {
                    installError = ex;
                    throw;
                }
                // Set only after RunInstall returns, so a throw leaves installed false and
                // installError set.
                installed = true;
            }
        }

        private void RunInstall()
        {
            // Each step is one Submit whose result Expect checks by status and by the URL reached
            // after redirects, so a step that stays put with an error puts that page into the
            // exception.
            Browser b = new Browser(BaseUrl);
            b.Open("/install/index.aspx");
            b.Expect("install/step2.aspx", b.Submit("btnNext"));
            // This step's form is posted with its fields only and no button name.
            b.Expect("install/step3.aspx", b.Submit(null));
            // chkCreate "on" asks the wizard to create the database and its own login, using the
            // server admin account given in tbSa and tbPwd.
            b.Expect("install/step4.aspx", b.Submit("btCreate",
                "ddlDbType", "MSSQL", "tbServer", "127.0.0.1", "chkCreate", "on", "tbSa", "sa", "tbPwd", "sa",
                "tbDBName", DbName, "tbDBUser", "shopuser", "tbDBPwd", "shop123", "tbDBPwdTow", "shop123"));
            Assert.DoesNotContain("shop123", b.Url); // the connection strings stay out of the wizard's URLs
            b.Expect("install/step5.aspx", b.Submit("btnNext"));
            Assert.DoesNotContain("shop123", b.Url);
            b.Expect("install/step6.aspx", b.Submit(null));
            // Step 7 must be reached with write=1 in its query string.
            b.Expect("install/step7.aspx?write=1", b.Submit("btnNext"));
            b.Expect("shopAdmin/index.aspx", b.Submit("btnNext"));
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                // kill with a negative id signals the whole process group that setsid created, so
                // everything start.sh started gets TERM along with bash.
                using (Process kill = Process.Start("kill", "-TERM -- -" + process.Id))
                {
                    kill.WaitForExit();
                }
                // Allows 30 seconds for a clean stop, then kills the wrapper process itself.
                if (!process.WaitForExit(30000))
                {
                    process.Kill();
                }
            }
            try
            {
                // Errors while removing the folder are swallowed, so disposal does not hide a
                // start or test failure.
                Directory.Delete(RunDir, true);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        /// <summary>
        /// Walks up, one parent at a time, from the test assembly's folder; the first folder
        /// holding start.sh becomes the working directory for the script.
        /// </summary>
        private static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "start.sh")))
            {
                dir = dir.Parent;
            }
            if (dir == null) throw new InvalidOperationException("start.sh not found above the test folder");
            return dir.FullName;
        }

        private static int FreePort()
        {
            // Binding port 0 lets the OS pick an unused loopback port; the listener stops at once
            // so that start.sh can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    /// <summary>
    /// The installed shop's database, for the data a test needs and for what a page wrote; the
    /// values go in as @p0, @p1, ...
    /// </summary>
    public static class Db
    {
        private static string ConnStr
        {
            // Connects with the server admin login to the database the wizard made, not with the
            // shop login the wizard created.
            get { return "Data Source=127.0.0.1,1433;Initial Catalog=" + SiteFixture.DbName + ";User ID=sa;Password=sa"; }
        }

        /// <summary>
        /// Returns the first column of the first row as ExecuteScalar does: null when there is no
        /// row, DBNull for a SQL NULL, and int columns boxed, which is why tests compare with int
        /// literals.
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnStr))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // Arguments bind in order as @p0, @p1 and so on; AddWithValue infers each SQL type
                // from the .NET value, which is why the order test passes int.Parse results.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static void Exec(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnStr))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static int Count(string fromWhere, params object[] args)
        {
            return Convert.ToInt32(Scalar("select count(*) from " + fromWhere, args));
        }
    }

    /// <summary>
    /// Every test marked [Collection("Site")] shares one SiteFixture, built before the first of
    /// them and disposed after the last.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>
    /// A small browser: keeps cookies, follows redirects keeping the Referer as a browser does,
    /// and submits the page's form with its fields (hidden ones, text, checked boxes, selected
    /// options), the values given, and the button clicked.
    /// </summary>
    public class Browser
    {
        private readonly string baseUrl;
        /// <summary>
        /// Open, Submit, Post and PostWithFile all use this container, so they share one sign-in
        /// session.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// Url and Html come from the last response Send read, error pages included; Submit parses
        /// Html and resolves the form action against Url.
        /// </summary>
        public string Url { get; private set; }
        public string Html { get; private set; }
        /// <summary>The session's cookies, for a request this browser does not make itself.</summary>
        public CookieContainer Cookies { get { return cookies; } }
        public HttpStatusCode Status { get; private set; }

        public Browser(string baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        /// <summary>Types an address: no Referer.</summary>
        public HttpStatusCode Open(string path)
        {
            // baseUrl and path are joined as is, so path must start with a slash.
            return Send("GET", baseUrl + path, null, null);
        }

        /// <summary>Submits the page's first form by the named button (null: a form with no named button).</summary>
        public HttpStatusCode Submit(string button, params string[] namesAndValues)
        {
            // The match is non-greedy and spans lines, so it takes the first form up to its first
            // closing tag.
            Match form = Regex.Match(Html, "<form\\b([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!form.Success) throw new InvalidOperationException("no form on " + Url + "\n" + Html);
            Dictionary<string, string> formAttr = Attributes(form.Groups[1].Value);
            string body = form.Groups[2].Value;

            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            Dictionary<string, string> given = new Dictionary<string, string>();
            // Names and values alternate; an odd trailing name is ignored, and a repeated name
            // keeps its last value.
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2) given[namesAndValues[i]] = namesAndValues[i + 1];

            foreach (Match m in Regex.Matches(body, "<input\\b([^>]*)>", RegexOptions.IgnoreCase))
            {
                Dictionary<string, string> a = Attributes(m.Groups[1].Value);
                string name, type, value;
                if (!a.TryGetValue("name", out name)) continue;
                a.TryGetValue("type", out type);
                type = (type ?? "text").ToLowerInvariant();
                a.TryGetValue("value", out value);
                // Buttons are left out here; only the clicked one is added at the end.
                if (type == "submit" || type == "button" || type == "image" || type == "reset") continue;
                // For a checkbox or radio, a given value decides: a non-empty one ticks it and
                // sends the input's own value or "on", while "" leaves it out; with no given value
                // it is sent only if the markup says checked.
                if (type == "checkbox" || type == "radio")
                {
                    string g;
                    if (given.TryGetValue(name, out g))
                    {
                        if (g != "") fields.Add(new KeyValuePair<string, string>(name, value ?? "on"));
                        // Removed so that the loops below neither override it nor append it a
                        // second time.
                        given.Remove(name);
                    }
                    else if (a.ContainsKey("checked")) fields.Add(new KeyValuePair<string, string>(name, value ?? "on"));
                    continue;
                }
                // Every other named input, such as hidden or text, is sent with its markup value,
                // or empty when there is none.
                fields.Add(new KeyValuePair<string, string>(name, value ?? ""));
            }
            // A select sends the value of its first option, replaced by each option marked
            // selected, so the last selected one wins; with no options it sends an empty value.
            foreach (Match m in Regex.Matches(body, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name;
                if (!Attributes(m.Groups[1].Value).TryGetValue("name", out name)) continue;
                string value = null;
                foreach (Match o in Regex.Matches(m.Groups[2].Value, "<option\\b([^>]*)>", RegexOptions.IgnoreCase))
                {
                    Dictionary<string, string> a = Attributes(o.Groups[1].Value);
                    if (value == null || a.ContainsKey("selected")) a.TryGetValue("value", out value);
                }
                fields.Add(new KeyValuePair<string, string>(name, value ?? ""));
            }
            foreach (Match m in Regex.Matches(body, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name;
                if (Attributes(m.Groups[1].Value).TryGetValue("name", out name))
                    fields.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'))));
            }
            // A given value replaces only the first field of that name and is then removed, so a
            // later field with the same name keeps its page value.
            for (int i = 0; i < fields.Count; i++)
            {
                string g;
                if (given.TryGetValue(fields[i].Key, out g))
                {
                    fields[i] = new KeyValuePair<string, string>(fields[i].Key, g);
                    given.Remove(fields[i].Key);
                }
            }
            // Names that matched no field are appended, so a test can post fields the markup
            // lacks.
            foreach (KeyValuePair<string, string> g in given) fields.Add(g);
            if (button != null)
            {
                // The clicked button must be an input whose name is in double quotes; it is sent
                // with its value, as a browser sends its submitter.
                Match b = Regex.Match(body, "<input\\b([^>]*\\bname=\"" + Regex.Escape(button) + "\"[^>]*)>", RegexOptions.IgnoreCase);
                if (!b.Success) throw new InvalidOperationException("no button " + button + " on " + Url + "\n" + Html);
                string value;
                Attributes(b.Groups[1].Value).TryGetValue("value", out value);
                fields.Add(new KeyValuePair<string, string>(button, value ?? ""));
            }

            // Fields go out URL-encoded in the order gathered: inputs, selects, textareas,
            // leftover given names, then the button.
            StringBuilder data = new StringBuilder();
            foreach (KeyValuePair<string, string> f in fields)
            {
                if (data.Length > 0) data.Append('&');
                data.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
            }
            string action, method;
            formAttr.TryGetValue("action", out action);
            formAttr.TryGetValue("method", out method);
            // A missing action resolves to the current URL, so the form posts back to the page it
            // came from.
            Uri target = new Uri(new Uri(Url), action ?? "");
            // With no method attribute the form is sent as GET, the HTML default, and the fields
            // replace the query string.
            if ((method ?? "get").ToLowerInvariant() == "post")
            {
                return Send("POST", target.AbsoluteUri, data.ToString(), Url);
            }
            UriBuilder ub = new UriBuilder(target);
            ub.Query = data.ToString();
            return Send("GET", ub.Uri.AbsoluteUri, null, Url);
        }

        /// <summary>
        /// Posts the fields (none: gets the page) as a gateway or a page's script does, with this
        /// browser's cookies; follows redirects only within the site and returns the last body, or
        /// the address of a redirect that leaves it. The browser stays at its page.
        /// </summary>
        public string Post(string path, Dictionary<string, string> fields)
        {
            string url = baseUrl + path;
            // A null dictionary gives a null body, which makes the first request a GET.
            string body = fields == null ? null : string.Join("&", fields.Select(p => WebUtility.UrlEncode(p.Key) + "=" + WebUtility.UrlEncode(p.Value)));
            for (int hop = 0; hop < 10; hop++)
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.AllowAutoRedirect = false;
                req.CookieContainer = cookies;
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    req.Method = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    using (Stream s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
                }
                HttpWebResponse res;
                try { res = (HttpWebResponse)req.GetResponse(); }
                catch (WebException ex) { res = (HttpWebResponse)ex.Response; }
                using (res)
                {
                    string location = res.Headers["Location"];
                    if (location == null)
                    {
                        using (StreamReader r = new StreamReader(res.GetResponseStream(), Encoding.UTF8)) return r.ReadToEnd();
                    }
                    url = new Uri(new Uri(url), location).AbsoluteUri;
                    // A redirect outside baseUrl ends the loop and returns that address without
                    // requesting it.
                    if (!url.StartsWith(baseUrl)) return url;
                    // Each redirect within the site is followed as a GET without a body.
                    body = null;
                }
            }
            throw new InvalidOperationException("too many redirects at " + url);
        }

        /// <summary>
        /// Posts the page's form as multipart/form-data with one file, as a browser does for a form
        /// with a file box: its hidden fields, the values given and the file; then reloads the page.
        /// Answers the status of the post.
        /// </summary>
        public HttpStatusCode PostWithFile(string fileField, string fileName, byte[] file, params string[] namesAndValues)
        {
            // A random boundary keeps the separator out of the field values and the file bytes.
            string boundary = "----shoptest" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            Action<string> write = text => { byte[] t = Encoding.UTF8.GetBytes(text); body.Write(t, 0, t.Length); };
            foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
            {
                string name = Regex.Match(m.Value, "name=\"([^\"]+)\"").Groups[1].Value;
                // A hidden field is skipped when its name appears anywhere in namesAndValues,
                // because the given value is written after.
                if (Array.IndexOf(namesAndValues, name) >= 0) continue;
                string value = Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value;
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + WebUtility.HtmlDecode(value) + "\r\n");
            }
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + namesAndValues[i] + "\"\r\n\r\n" + namesAndValues[i + 1] + "\r\n");
            }
            // The file part is written last, and the closing boundary ends with two dashes.
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(file, 0, file.Length);
            write("\r\n--" + boundary + "--\r\n");

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url);
            req.Method = "POST";
            req.AllowAutoRedirect = false;
            req.CookieContainer = cookies;
            req.ContentType = "multipart/form-data; boundary=" + boundary;
            byte[] data = body.ToArray();
            using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            HttpStatusCode status;
            // Unlike Send, an error status throws here as a WebException; on success the page is
            // then reloaded with a GET, so Url and Html show its state after the upload.
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse()) status = res.StatusCode;
            Open(new Uri(Url).PathAndQuery);
            return status;
        }

        /// <summary>Fails with the page when the browser is not at the expected page.</summary>
        public void Expect(string urlPart, HttpStatusCode status)
        {
            // The URL check is a case-insensitive substring match on the final URL, so a part such
            // as "step7.aspx?write=1" needs the query too.
            if (status != HttpStatusCode.OK || Url.IndexOf(urlPart, StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new InvalidOperationException("expected " + urlPart + ", got " + (int)status + " " + Url + "\n" + Html);
            }
        }

        private HttpStatusCode Send(string method, string url, string body, string referer)
        {
            // Up to 40 hops, covering both redirects and meta refreshes.
            for (int hop = 0; hop < 40; hop++)
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method;
                req.AllowAutoRedirect = false;
                req.CookieContainer = cookies;
                // Five minutes for both the response and reading its body.
                req.Timeout = 300000;
                req.ReadWriteTimeout = 300000;
                if (referer != null) req.Referer = referer;
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    req.ContentType = "application/x-www-form-urlencoded";
                    req.ContentLength = bytes.Length;
                    using (Stream s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
                }
                HttpWebResponse res;
                try
                {
                    res = (HttpWebResponse)req.GetResponse();
                }
                catch (WebException ex)
                {
                    // An error status is kept as the page so that Status can be checked; a failure
                    // with no response, such as a refused connection, is rethrown.
                    res = ex.Response as HttpWebResponse;
                    if (res == null) throw;
                }
                using (res)
                {
                    // Set on every hop, so after the loop Url, Status and Html describe the last
                    // page reached.
                    Url = url;
                    Status = res.StatusCode;
                    using (StreamReader r = new StreamReader(res.GetResponseStream(), Encoding.UTF8)) Html = r.ReadToEnd();
                    int code = (int)res.StatusCode;
                    string location = res.Headers["Location"];
                    // A meta refresh is handled before any Location header: content="3;url=x"
                    // sleeps three seconds and loads x, and a bare number reloads the same URL.
                    Match refresh = Regex.Match(Html, "<meta http-equiv=\"refresh\" content=\"(\\d+)(?:;url=([^\"]*))?\"", RegexOptions.IgnoreCase);
                    if (refresh.Success)
                    {
                        // the page reloads itself or goes on after a while (the site restarts), as in a browser
                        Thread.Sleep(int.Parse(refresh.Groups[1].Value) * 1000);
                        referer = url;
                        if (refresh.Groups[2].Success) url = new Uri(new Uri(url), WebUtility.HtmlDecode(refresh.Groups[2].Value)).AbsoluteUri;
                        method = "GET";
                        body = null;
                        continue;
                    }
                    // Only a 3xx status with a Location header goes on; anything else, errors
                    // included, ends here with its status.
                    if (code < 300 || code > 399 || location == null) return Status;
                    url = new Uri(new Uri(url), location).AbsoluteUri;
                    // Each redirect is followed as a GET without a body, even after a POST.
                    method = "GET";
                    body = null;
                }
            }
            throw new InvalidOperationException("too many redirects at " + url);
        }

        /// <summary>
        /// Parses name="v", name='v' and bare names into a case-insensitive map with decoded
        /// values; for type="checkbox" checked it gives type=checkbox and checked="", which is
        /// enough for ContainsKey, and a repeated name keeps its last value.
        /// </summary>
        private static Dictionary<string, string> Attributes(string tag)
        {
            Dictionary<string, string> a = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(tag, "([\\w:\\-]+)(?:\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'))?"))
            {
                string v = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : "";
                a[m.Groups[1].Value] = WebUtility.HtmlDecode(v);
            }
            return a;
        }
    }
}
