// Stand-in for the RSWebService SOAP server, for local runs and tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace RSWebService
{
    public class AccountItem
    {
        public int ID;
        public DateTime DateAdded;
    }

    public class Account
    {
        public int ID;
        public string FirstName, LastName, Email, Password;
        public int SendMeAlertsPeriod;
        public string AlertEmail;
        public DateTime LastUpdateTime;
        public bool IsPaidPeriodFinished = true;
        public DateTime ScanDate = DateTime.MinValue;
        public List<AccountItem> Items = new List<AccountItem>();
    }

    public class Mail
    {
        public string To, Subject, Body;
    }

    public class ServiceStandIn
    {
        public List<Account> Accounts = new List<Account>();
        public List<Mail> Mails = new List<Mail>();

        readonly HttpListener listener = new HttpListener();
        readonly XmlDocument catalog = new XmlDocument();
        readonly string accountsFile;
        readonly object sync = new object();
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Account>));

        public ServiceStandIn(string url, string catalogFile, string accountsFile)
        {
            listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            catalog.Load(catalogFile);
            this.accountsFile = accountsFile;
            if (accountsFile != null && File.Exists(accountsFile))
                using (var r = File.OpenRead(accountsFile))
                    Accounts = (List<Account>)serializer.Deserialize(r);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var c = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => { try { Handle(c); } catch { } });
                    }
                    catch { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        public void SetPaid(int userID, bool isPaidPeriodFinished, DateTime lastUpdateTime)
        {
            lock (sync)
            {
                var a = Accounts.Find(x => x.ID == userID);
                if (a == null)
                    throw new ArgumentException("Unknown user " + userID);
                a.IsPaidPeriodFinished = isPaidPeriodFinished;
                a.LastUpdateTime = lastUpdateTime;
                Save();
            }
        }

        void Handle(HttpListenerContext c)
        {
            if (c.Request.HttpMethod != "POST")
            {
                c.Response.StatusCode = 405;
                c.Response.Close();
                return;
            }
            string body;
            int status = 200;
            try
            {
                var req = new XmlDocument();
                req.Load(c.Request.InputStream);
                var call = (XmlElement)req.SelectSingleNode("//*[local-name()='Body']/*");
                var op = call.LocalName;
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + op + "(" + string.Join(", ",
                    call.ChildNodes.OfType<XmlElement>().Select(e => e.LocalName + "=" + (e.HasChildNodes && e.FirstChild is XmlElement
                        ? "[" + string.Join(",", e.ChildNodes.OfType<XmlElement>().Select(x => x.InnerText)) + "]" : e.InnerText))) + ")");
                string result;
                lock (sync)
                    result = Invoke(op, call);
                body = "<" + op + "Response xmlns=\"http://tempuri.org/\">"
                    + (result == null ? "" : "<" + op + "Result>" + result + "</" + op + "Result>") + "</" + op + "Response>";
            }
            catch (Exception e)
            {
                Console.WriteLine("Fault: " + e.Message);
                status = 500;
                body = "<soap:Fault><faultcode>soap:" + (e is NotSupportedException ? "Client" : "Server") + "</faultcode><faultstring>"
                    + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
            }
            var bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\""
                + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>");
            c.Response.StatusCode = status;
            c.Response.ContentType = "text/xml; charset=utf-8";
            c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }

        // Returns the inner XML of <OpResult>, or null to leave it out.
        string Invoke(string op, XmlElement call)
        {
            Func<string, XmlElement> arg = n => call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == n);
            Func<string, string> s = n => arg(n) == null ? "" : arg(n).InnerText;
            Func<string, int> i = n => int.Parse(s(n));
            Func<string, int[]> ints = n => arg(n) == null ? new int[0]
                : arg(n).ChildNodes.OfType<XmlElement>().Select(e => int.Parse(e.InnerText)).ToArray();
            Account user = arg("userID") == null ? null : Accounts.Find(a => a.ID == i("userID"));

            switch (op)
            {
                case "Login":
                    var found = Accounts.Find(a => string.Equals(a.Email, s("login"), StringComparison.OrdinalIgnoreCase)
                        && a.Password == s("password"));
                    return found == null ? "0" : found.ID.ToString();

                case "Register":
                    if (Accounts.Any(a => string.Equals(a.Email, s("email"), StringComparison.OrdinalIgnoreCase)))
                        return "0";
                    var acc = new Account
                    {
                        ID = Accounts.Count == 0 ? 1 : Accounts.Max(a => a.ID) + 1,
                        FirstName = s("firstName"), LastName = s("lastName"), Email = s("email"), Password = s("password"),
                        AlertEmail = s("email"), LastUpdateTime = DateTime.Now
                    };
                    Accounts.Add(acc);
                    Save();
                    return acc.ID.ToString();

                case "GetUserData":
                    if (user == null)
                        return null;
                    return "<LastUpdateTime>" + Date(user.LastUpdateTime) + "</LastUpdateTime><SendMeAlertsPeriod>" + user.SendMeAlertsPeriod
                        + "</SendMeAlertsPeriod><IsPaidPeriodFinished>" + Bool(user.IsPaidPeriodFinished) + "</IsPaidPeriodFinished><Email>"
                        + SecurityElement.Escape(user.AlertEmail) + "</Email><Items>"
                        + string.Concat(user.Items.Select(t => "<RSItemInfo><ID>" + t.ID + "</ID><DateAdded>" + Date(t.DateAdded) + "</DateAdded></RSItemInfo>"))
                        + "</Items>";

                case "SaveUserData":
                    var drivers = ints("locationIDs").Select(l => Driver("locationId", l.ToString())).ToList();
                    if (user == null || drivers.Contains(null))
                        return Bool(false);
                    foreach (var d in drivers)
                    {
                        int id = int.Parse(d.GetAttribute("itemId"));
                        if (!user.Items.Any(t => t.ID == id))
                            user.Items.Add(new AccountItem { ID = id, DateAdded = DateTime.Now });
                    }
                    Save();
                    return Bool(true);

                case "SetUserSettings":
                    if (user == null)
                        return Bool(false);
                    user.SendMeAlertsPeriod = i("sendMeAlertsPeriod");
                    user.AlertEmail = s("email");
                    Save();
                    return Bool(true);

                case "RecommendDriverAlert":
                    if (s("receiverEmail") == "" || s("senderEmail") == "")
                        return Bool(false);
                    Send(s("receiverEmail"), s("userName") + " (" + s("senderEmail") + ") recommends driver alerts to you",
                        "Message from " + s("userName") + ":\n" + s("note"));
                    return Bool(true);

                case "GetItemsInfo":
                    var doc = new XmlDocument();
                    doc.LoadXml(s("itemsXml"));
                    var seen = new HashSet<string>();
                    StringBuilder newItems = new StringBuilder(), oldItems = new StringBuilder();
                    foreach (XmlElement hw in doc.GetElementsByTagName("HardwareItem"))
                    {
                        var d = hw.GetAttribute("hwidhash").Split(',').Select(h => Driver("hwidhash", h.Trim())).FirstOrDefault(x => x != null);
                        if (d == null || !seen.Add(d.GetAttribute("itemId")))
                            continue;
                        (Newer(d.GetAttribute("version"), hw.GetAttribute("version")) ? newItems : oldItems).Append("<item itemId=\""
                            + SecurityElement.Escape(d.GetAttribute("itemId")) + "\" locationId=\"" + SecurityElement.Escape(d.GetAttribute("locationId"))
                            + "\" name=\"" + SecurityElement.Escape(hw.GetAttribute("FriendlyName")) + "\" version=\""
                            + SecurityElement.Escape(d.GetAttribute("version")) + "\"/>");
                    }
                    return SecurityElement.Escape("<?xml version=\"1.0\" encoding=\"utf-8\"?><root><new>" + newItems + "</new><old>" + oldItems + "</old></root>");

                case "SendEmailWithAlerts":
                    if (user == null || string.IsNullOrEmpty(user.AlertEmail))
                        return Bool(false);
                    var lines = ints("locationIDs").Select(l => Driver("locationId", l.ToString())).Where(d => d != null)
                        .Select(d => "item " + d.GetAttribute("itemId") + ", version " + d.GetAttribute("version")).ToList();
                    if (XmlConvert.ToBoolean(s("sendUpgrade")))
                        lines.Add("Upgrade your account to download these updates.");
                    Send(user.AlertEmail, "Driver alerts", "New drivers are available:\n" + string.Join("\n", lines));
                    return Bool(true);

                case "SetScanDate":
                    if (user == null)
                        return Bool(false);
                    user.ScanDate = DateTime.Now;
                    Save();
                    return Bool(true);
            }
            throw new NotSupportedException("Unknown operation " + op);
        }

        XmlElement Driver(string attribute, string value)
        {
            return catalog.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(d => d.GetAttribute(attribute) == value);
        }

        // True when dotted version a is newer than b; missing or non-numeric parts count as 0.
        static bool Newer(string a, string b)
        {
            Func<string, long[]> parts = v => v.Split('.').Select(p => { long n; long.TryParse(p, out n); return n; }).ToArray();
            long[] x = parts(a), y = parts(b);
            for (int k = 0; k < Math.Max(x.Length, y.Length); k++)
            {
                long p = k < x.Length ? x[k] : 0, q = k < y.Length ? y[k] : 0;
                if (p != q)
                    return p > q;
            }
            return false;
        }

        static string Bool(bool b)
        {
            return b ? "true" : "false";
        }

        static string Date(DateTime d)
        {
            return XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind);
        }

        void Send(string to, string subject, string body)
        {
            Mails.Add(new Mail { To = to, Subject = subject, Body = body });
            Console.WriteLine("Mail to " + to + ": " + subject + "\n" + body);
        }

        void Save()
        {
            if (accountsFile != null)
                using (var w = File.Create(accountsFile))
                    serializer.Serialize(w, Accounts);
        }

        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : null;
            if (url == null)
            {
                var config = new XmlDocument();
                config.Load(Path.Combine("src", "CaldaRa", "App.config"));
                url = config.SelectSingleNode("//setting[@name='CaldaRa_RSWebService_Service']/value").InnerText.Trim();
            }
            var service = new ServiceStandIn(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.xml"), "accounts.xml");
            service.Start();
            Console.WriteLine("RSWebService stand-in listening at " + url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
