// Stand-in for the fax service's SOAP web service (FaxService), used for running and testing the
// albeVel client. Answers the SOAP 1.1 RPC/encoded calls of the client proxy from a plain XML data
// file, which it rewrites when cSmg or cRegister change something.
// Usage: mono FaxServiceStub.exe [port] [datafile]   (defaults 18080, FaxServiceData.xml beside the exe)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace FaxServiceStub
{
    /// <summary>Turned into a soap:Fault (HTTP 500); code is "Client" or "Server".</summary>
    class SoapFault : Exception
    {
        public readonly string Code;
        public SoapFault(string code, string message) : base(message) { Code = code; }
    }

    /// <summary>One OperateResult reply.</summary>
    class Result
    {
        public int Code; public string Info, Url;
        public Result(int code, string info, string url = "") { Code = code; Info = info; Url = url; }
    }

    /// <summary>An incoming RPC/encoded call: the operation element and its in0, in1, … arguments.</summary>
    class Call
    {
        const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        public readonly string Op, Ip;
        readonly XmlElement body, opElement;

        public Call(Stream input, string ip)
        {
            Ip = ip;
            var doc = new XmlDocument();
            try { doc.Load(input); }
            catch (XmlException e) { throw new SoapFault("Client", "请求不是有效的XML: " + e.Message); }
            var env = doc.DocumentElement;
            if (env == null || env.LocalName != "Envelope") throw new SoapFault("Client", "缺少 SOAP Envelope");
            body = Children(env).FirstOrDefault(e => e.LocalName == "Body");
            if (body == null) throw new SoapFault("Client", "缺少 SOAP Body");
            // The operation is the first Body child; multi-ref elements (id="…") follow it.
            opElement = Children(body).FirstOrDefault(e => !e.HasAttribute("id"));
            if (opElement == null) throw new SoapFault("Client", "SOAP Body 中没有操作");
            Op = opElement.LocalName;
        }

        static IEnumerable<XmlElement> Children(XmlNode n) { return n.ChildNodes.OfType<XmlElement>(); }

        /// <summary>Follows href="#id" to the element with that id elsewhere in the Body.</summary>
        XmlElement Deref(XmlElement e)
        {
            for (int hops = 0; e != null && e.HasAttribute("href"); hops++)
            {
                string id = e.GetAttribute("href").TrimStart('#');
                e = body.GetElementsByTagName("*").OfType<XmlElement>().FirstOrDefault(x => x.GetAttribute("id") == id);
                if (e == null || hops > 16) throw new SoapFault("Client", "无法解析引用 #" + id);
            }
            return e;
        }

        XmlElement Arg(int i) { return Deref(Children(opElement).FirstOrDefault(e => e.LocalName == "in" + i)); }

        static bool IsNil(XmlElement e)
        {
            if (e == null) return true;
            string nil = e.GetAttribute("nil", XsiNs);
            return nil == "true" || nil == "1";
        }

        /// <summary>String argument; null when absent or xsi:nil.</summary>
        public string Str(int i) { var e = Arg(i); return IsNil(e) ? null : e.InnerText; }

        public int Int(int i)
        {
            int v;
            if (!int.TryParse((Str(i) ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                throw new SoapFault("Client", "参数 in" + i + " 应为整数");
            return v;
        }

        /// <summary>PropertyData[] argument as (dataName, dataValue) pairs; items may be multi-refs too.</summary>
        public List<KeyValuePair<string, string>> Props(int i)
        {
            var list = new List<KeyValuePair<string, string>>();
            var arr = Arg(i);
            if (IsNil(arr)) return list;
            foreach (var item in Children(arr).Select(Deref).Where(x => !IsNil(x)))
            {
                Func<string, string> field = n =>
                {
                    var f = Deref(Children(item).FirstOrDefault(x => x.LocalName == n));
                    return IsNil(f) ? "" : f.InnerText.Trim();
                };
                list.Add(new KeyValuePair<string, string>(field("dataName"), field("dataValue")));
            }
            return list;
        }
    }

    static class Program
    {
        const string ServicePath = "/FaxService/services/FaxService";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ResNs = "http://soap.model.service.www.drataren.com";
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] ListOps = { "cUser", "cGetmail", "cFinally", "cResult", "cRecord", "cMonth" };
        static readonly string[] ResultOps = { "cTotal", "cIP", "cInformation", "cSmg", "cRegister", "cPass" };

        static XDocument data;
        static string dataFile;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], Inv) : 18080;
            dataFile = Path.GetFullPath(args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FaxServiceData.xml"));
            data = XDocument.Load(dataFile);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + ServicePath + " (data " + dataFile + ")");
            Console.Out.Flush();

            // One request at a time, so the data needs no locking.
            while (true)
            {
                var ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    try { ctx.Response.Abort(); } catch { }
                }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            if (req.Url.AbsolutePath != ServicePath) { Drain(req); Send(ctx, 404, "text/plain", "not found"); return; }
            if (req.HttpMethod != "POST") { Drain(req); Send(ctx, 405, "text/plain", "FaxService: POST SOAP requests here"); return; }
            if (!Authorized(req))
            {
                Drain(req);
                ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"FaxService\"");
                Send(ctx, 401, "text/plain", "authorization required");
                return;
            }
            string reply;
            int status = 200;
            try { reply = Dispatch(new Call(req.InputStream, req.RemoteEndPoint.Address.ToString())); }
            catch (SoapFault f) { reply = FaultXml(f.Code, f.Message); status = 500; }
            catch (Exception e) { reply = FaultXml("Server", e.Message); status = 500; }
            Send(ctx, status, "text/xml; charset=utf-8", reply);
        }

        static void Drain(HttpListenerRequest req) { if (req.HasEntityBody) req.InputStream.CopyTo(Stream.Null); }

        static void Send(HttpListenerContext ctx, int status, string type, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static bool Authorized(HttpListenerRequest req)
        {
            string h = req.Headers["Authorization"];
            if (h == null || !h.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return false;
            var svc = data.Root.Element("service");
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim())) == A(svc, "user") + ":" + A(svc, "password"); }
            catch (FormatException) { return false; }
        }

        static string Dispatch(Call c)
        {
            bool isList = ListOps.Contains(c.Op);
            if (!isList && !ResultOps.Contains(c.Op)) throw new SoapFault("Client", "未知的操作: " + c.Op);
            if (c.Str(0) != A(data.Root.Element("service"), "agent"))
                return isList ? ListXml(c, new[] { "代理账户无效" }) : ResultXml(c.Op, new Result(2, "代理账户无效"));
            switch (c.Op)
            {
                case "cUser": return ListXml(c, CUser(c));
                case "cGetmail": return ListXml(c, CGetmail());
                case "cFinally": return ListXml(c, CFinally(c));
                case "cResult": return ListXml(c, CResult(c));
                case "cRecord": return ListXml(c, CRecord(c));
                case "cMonth": return ListXml(c, CMonth(c));
                case "cTotal": return ResultXml(c.Op, CTotal(c));
                case "cIP": return ResultXml(c.Op, new Result(1, c.Ip));
                case "cInformation": return ResultXml(c.Op, CInformation(c));
                case "cSmg": return ResultXml(c.Op, CSmg(c));
                case "cRegister": return ResultXml(c.Op, CRegister(c));
                default: return ResultXml(c.Op, CPass(c));
            }
        }

        // ---- operations ----

        /// <summary>"status,balance,state,region,regDate,dueDate"; status 0 when number and password match.</summary>
        static string[] CUser(Call c)
        {
            var a = Account(c.Str(1));
            if (a == null || A(a, "password") != (c.Str(2) ?? "")) return new[] { "1,,,,," };
            return new[] { string.Join(",", "0", A(a, "balance"), A(a, "state"), Region(A(a, "number")),
                Date(a, "termStart", "yyyy-MM-dd"), Date(a, "termEnd", "yyyy-MM-dd")) };
        }

        /// <summary>"addressFor1to5,addressFor6plus,mailServerHost".</summary>
        static string[] CGetmail()
        {
            var g = data.Root.Element("mailGateway");
            return new[] { string.Join(",", A(g, "single"), A(g, "bulk"), A(g, "host")) };
        }

        static IEnumerable<string> CFinally(Call c)
        {
            var a = Account(c.Str(1));
            if (a == null) return new[] { "传真号码错误" };
            return InPeriod(a, "fax", "start", c.Str(2), c.Str(3))
                .Select(f => Fields(f, "id", "seconds", "pages", "target", "start", "end", "fee", "status"))
                .DefaultIfEmpty("没有查询结果");
        }

        static IEnumerable<string> CResult(Call c)
        {
            var a = Account(c.Str(1));
            var rows = a == null ? Enumerable.Empty<string>()
                : InPeriod(a, "sms", "time", c.Str(2), c.Str(3)).Select(s => Fields(s, "id", "mobile", "fee", "time", "content"));
            return rows.DefaultIfEmpty("没有短信查询结果");
        }

        static IEnumerable<string> CRecord(Call c)
        {
            var a = Account(c.Str(1));
            if (a == null) return new[] { "传真号码错误" };
            return InPeriod(a, "topup", "time", c.Str(2), c.Str(3))
                .Select(t => A(a, "number") + "," + Fields(t, "amount", "time", "card"))
                .DefaultIfEmpty("没有查询结果");
        }

        static IEnumerable<string> CMonth(Call c)
        {
            var a = Account(c.Str(1));
            if (a == null) return new[] { "传真号码错误" };
            return a.Elements("monthly").OrderBy(m => Time(m, "time"))
                .Select(m => string.Join(",", A(m, "id"), A(a, "number"), A(m, "fee"), A(m, "time")))
                .DefaultIfEmpty("没有查询结果");
        }

        /// <summary>Info "balance,termStart,termEnd,state" with dates as yyyyMMdd.</summary>
        static Result CTotal(Call c)
        {
            var a = Account(c.Str(1));
            if (a == null) return new Result(2, "传真号码不存在");
            return new Result(1, string.Join(",", A(a, "balance"), Date(a, "termStart", "yyyyMMdd"), Date(a, "termEnd", "yyyyMMdd"), A(a, "state")));
        }

        /// <summary>100 advert, 300 server time, 400 filter words.</summary>
        static Result CInformation(Call c)
        {
            int action = c.Int(3);
            switch (action)
            {
                case 100:
                    var ad = data.Root.Element("advert");
                    return new Result(1, A(ad, "text"), string.Join(",", A(ad, "id"), A(ad, "link"), A(ad, "text")));
                case 300: return new Result(1, DateTime.Now.ToString(TimeFormat, Inv));
                case 400: return new Result(1, ((string)data.Root.Element("filterWords") ?? "").Trim());
                default: return new Result(2, "未知的信息类别 " + action);
            }
        }

        /// <summary>Sends one text message per "sms" entry, charging the per-message fee.</summary>
        static Result CSmg(Call c)
        {
            var a = Account(c.Str(1));
            if (a == null) return new Result(2, "传真号码不存在");
            if (A(a, "password") != (c.Str(2) ?? "")) return new Result(2, "密码错误");
            if (A(a, "state") != "0") return new Result(2, "账户已停机");
            var mobiles = c.Props(4).Where(p => p.Key == "sms" && p.Value != "").Select(p => p.Value).ToList();
            if (mobiles.Count == 0) return new Result(2, "没有接收短信的手机号码");
            string content = (c.Str(5) ?? "").Trim();
            if (content == "") return new Result(2, "短信内容为空");
            decimal fee = Money(data.Root.Element("tariff"), "smsFee"), total = fee * mobiles.Count, balance = Money(a, "balance");
            if (total > balance)
                return new Result(2, string.Format(Inv, "余额不足：{0}条短信需{1:0.00}元，余额{2:0.00}元", mobiles.Count, total, balance));

            string now = DateTime.Now.ToString(TimeFormat, Inv);
            int id = NextId("sms");
            var last = a.Elements("sms").LastOrDefault();
            foreach (var m in mobiles)
            {
                var row = new XElement("sms", new XAttribute("id", id++), new XAttribute("mobile", m),
                    new XAttribute("fee", fee.ToString("0.00", Inv)), new XAttribute("time", now), new XAttribute("content", content));
                if (last != null) last.AddAfterSelf(row); else a.AddFirst(row);
                last = row;
            }
            a.SetAttributeValue("balance", (balance - total).ToString("0.00", Inv));
            Save();
            return new Result(1, string.Format(Inv, "已发送{0}条短信，扣费{1:0.00}元，余额{2:0.00}元", mobiles.Count, total, balance - total));
        }

        /// <summary>Opens a new number: in2 password, in6 {name, contact}; Info = the new number.</summary>
        static Result CRegister(Call c)
        {
            string password = (c.Str(2) ?? "").Trim();
            var props = c.Props(6);
            Func<string, string> prop = n => props.Where(p => p.Key == n).Select(p => p.Value).FirstOrDefault() ?? "";
            string name = prop("name"), contact = prop("contact");
            if (password == "") return new Result(2, "密码不能为空，申请失败");
            if (name == "") return new Result(2, "联系人姓名不能为空，申请失败");
            if (contact == "") return new Result(2, "联系方式不能为空，申请失败");

            var series = data.Root.Element("numbering");
            long next = long.Parse(A(series, "next"), Inv);
            string number;
            do number = A(series, "prefix") + next++; while (Account(number) != null);
            series.SetAttributeValue("next", next);

            var today = DateTime.Today;
            var account = new XElement("account",
                new XAttribute("number", number), new XAttribute("password", password),
                new XAttribute("balance", Money(data.Root.Element("tariff"), "startBalance").ToString("0.00", Inv)),
                new XAttribute("termStart", today.ToString("yyyy-MM-dd", Inv)),
                new XAttribute("termEnd", today.AddYears(1).ToString("yyyy-MM-dd", Inv)),
                new XAttribute("state", "0"), new XAttribute("name", name), new XAttribute("contact", contact));
            var lastAccount = data.Root.Elements("account").LastOrDefault();
            if (lastAccount != null) lastAccount.AddAfterSelf(account); else data.Root.Add(account);
            Save();
            return new Result(1, number);
        }

        /// <summary>Password reminder: succeeds when the contact matches the stored one.</summary>
        static Result CPass(Call c)
        {
            var a = Account(c.Str(1));
            string contact = (c.Str(3) ?? "").Trim();
            if (a == null) return new Result(2, "传真号码不存在，找回密码失败");
            if (contact == "" || !string.Equals(contact, A(a, "contact"), StringComparison.OrdinalIgnoreCase))
                return new Result(2, "联系方式与申请时不符，找回密码失败");
            return new Result(1, "密码已发送至 " + A(a, "contact"));
        }

        // ---- data helpers ----

        static string A(XElement e, string name) { return e == null ? "" : (string)e.Attribute(name) ?? ""; }

        static string Fields(XElement e, params string[] names) { return string.Join(",", names.Select(n => A(e, n))); }

        static decimal Money(XElement e, string name) { return decimal.Parse(A(e, name), NumberStyles.Number, Inv); }

        static DateTime Time(XElement e, string name) { return ParseTime(A(e, name)) ?? DateTime.MinValue; }

        static string Date(XElement e, string name, string format) { return Time(e, name).ToString(format, Inv); }

        static XElement Account(string number)
        {
            number = (number ?? "").Trim();
            return data.Root.Elements("account").FirstOrDefault(a => A(a, "number") == number);
        }

        /// <summary>Area code: 3 digits when the 2nd digit is 1 or 2 (010, 020…), else 4 (0755…).</summary>
        static string Region(string number)
        {
            int len = number.Length > 1 && (number[1] == '1' || number[1] == '2') ? 3 : 4;
            return number.Substring(0, Math.Min(len, number.Length));
        }

        static int NextId(string kind)
        {
            return data.Root.Descendants(kind).Select(e => { int v; return int.TryParse(A(e, "id"), out v) ? v : 0; })
                .DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>The account's records of one kind whose time attribute lies in [from, to], oldest first.</summary>
        static IEnumerable<XElement> InPeriod(XElement account, string kind, string timeAttr, string from, string to)
        {
            DateTime start = ParseTime(from) ?? DateTime.MinValue, end = ParseTime(to) ?? DateTime.MaxValue;
            // A bare date as the end means the whole of that day.
            if (end != DateTime.MaxValue && end.TimeOfDay == TimeSpan.Zero && to.Trim().Length <= 10) end = end.AddDays(1).AddTicks(-1);
            return account.Elements(kind).Where(r => Time(r, timeAttr) >= start && Time(r, timeAttr) <= end)
                .OrderBy(r => Time(r, timeAttr)).ToList();
        }

        static readonly string[] TimeFormats = { TimeFormat, "yyyy-MM-dd H:mm:ss", "yyyy-M-d H:mm:ss", "yyyy/M/d H:mm:ss",
            "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyyMMddHHmmss", "yyyy-MM-dd", "yyyy-M-d", "yyyy/M/d", "yyyyMMdd",
            "yyyy年M月d日 H:mm:ss", "yyyy年M月d日" };

        /// <summary>Lenient time parsing; null for empty text, a fault for text that is no time.</summary>
        static DateTime? ParseTime(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            DateTime t;
            if (DateTime.TryParseExact(s.Trim(), TimeFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out t)
                || DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out t)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out t))
                return t;
            throw new SoapFault("Client", "无法识别的时间: " + s);
        }

        /// <summary>Writes the data back: UTF-8 without BOM, indented, ending in a newline.</summary>
        static void Save()
        {
            using (var w = new StreamWriter(dataFile, false, new UTF8Encoding(false))) { data.Save(w); w.WriteLine(); }
        }

        // ---- SOAP replies ----

        static string X(string s) { return SecurityElement.Escape(s ?? ""); }

        static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"" + SoapNs + "\""
                + " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">"
                + "<soapenv:Body soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" + body
                + "</soapenv:Body></soapenv:Envelope>";
        }

        static string Response(string op, string returnElement)
        {
            return Envelope("<ns1:" + op + "Response xmlns:ns1=\"" + ResNs + "\">" + returnElement + "</ns1:" + op + "Response>");
        }

        static string ResultXml(string op, Result r)
        {
            return Response(op, "<" + op + "Return xsi:type=\"ns1:OperateResult\">"
                + "<resultCode xsi:type=\"xsd:int\">" + r.Code + "</resultCode>"
                + "<Info xsi:type=\"xsd:string\">" + X(r.Info) + "</Info>"
                + "<Url xsi:type=\"xsd:string\">" + X(r.Url) + "</Url></" + op + "Return>");
        }

        /// <summary>
        /// Record list for the operations the proxy declares as returning object. The xsi:type is
        /// one the proxy does not know, so Mono hands back XmlNode[]: the return element's
        /// attributes first, then its child elements. Exactly six attributes (xsi:type counts)
        /// put the first record at index 6. Record i of the last index n starts with (n - i).
        /// </summary>
        static string ListXml(Call c, IEnumerable<string> records)
        {
            var list = records.ToList();
            var sb = new StringBuilder();
            sb.Append("<").Append(c.Op).Append("Return xsi:type=\"ns1:RecordList\"")
              .Append(" operation=\"").Append(X(c.Op)).Append("\"")
              .Append(" agent=\"").Append(X(c.Str(0))).Append("\"")
              .Append(" number=\"").Append(X(c.Str(1))).Append("\"")
              .Append(" count=\"").Append(list.Count).Append("\"")
              .Append(" served=\"").Append(DateTime.Now.ToString(TimeFormat, Inv)).Append("\">");
            for (int i = 0; i < list.Count; i++)
                sb.Append("<item>").Append(list.Count - 1 - i).Append(X(list[i])).Append("</item>");
            sb.Append("</").Append(c.Op).Append("Return>");
            return Response(c.Op, sb.ToString());
        }

        /// <summary>A fault; the (empty) detail element makes Mono raise SoapException, not SoapHeaderException.</summary>
        static string FaultXml(string code, string message)
        {
            return Envelope("<soapenv:Fault><faultcode>soapenv:" + code + "</faultcode><faultstring>" + X(message)
                + "</faultstring><detail /></soapenv:Fault>");
        }
    }
}
