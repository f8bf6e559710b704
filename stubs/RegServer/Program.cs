// Stand-in for the iris registration server (not available here).
// The real server is where BrateTro uploads each iris collection record
// (POST http://IP:PORT/iris/regIris, JSON RequestDataBody) to register the person's
// iris images centrally, and answers with a ReponseData (status_code "1000" = accepted).
// This stand-in only validates what it receives (credentials, required fields, base64 images,
// duplicates), stores accepted registrations (in memory and as JSON lines in StoreFile) and
// answers in the real server's reply shape. Usage: mono RegServer.exe [port]; Ctrl+C stops it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace RegServer
{
    internal static class Program
    {
        static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        static readonly List<Dictionary<string, object>> Accepted = new List<Dictionary<string, object>>();
        static readonly HashSet<string> RequestIds = new HashSet<string>();
        static readonly HashSet<string> Cjbhs = new HashSet<string>();
        static string clientId, clientSecret, storeFile;

        static int Main(string[] args)
        {
            var s = ConfigurationManager.AppSettings;
            int port = int.Parse(args.Length > 0 ? args[0] : (s["Port"] ?? "18080"), CultureInfo.InvariantCulture);
            clientId = s["ClientId"] ?? "";
            clientSecret = s["ClientSecret"] ?? "";
            storeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, s["StoreFile"] ?? "registrations.jsonl");
            LoadStore();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("RegServer listening on http://127.0.0.1:{0}/iris/regIris, {1} registrations loaded from {2}",
                port, Accepted.Count, storeFile);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception e) { Console.WriteLine("{0:HH:mm:ss} error: {1}", DateTime.Now, e.Message); }
                finally { try { ctx.Response.Close(); } catch { } }
            }
        }

        static void LoadStore()
        {
            if (!File.Exists(storeFile)) return;
            foreach (string line in File.ReadAllLines(storeFile, Encoding.UTF8))
            {
                if (line.Trim().Length == 0) continue;
                try { Remember(Json.Deserialize<Dictionary<string, object>>(line)); }
                catch (Exception e) { Console.WriteLine("skipping bad line in store: " + e.Message); }
            }
        }

        static void Remember(Dictionary<string, object> rec)
        {
            Accepted.Add(rec);
            RequestIds.Add(Str(rec, "request_id"));
            Cjbhs.Add(Str(rec, "cjbh"));
        }

        static string Str(Dictionary<string, object> d, string key)
        {
            object v;
            if (d == null || !d.TryGetValue(key, out v) || v == null) return null;
            return v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static void Handle(HttpListenerContext ctx)
        {
            var sw = Stopwatch.StartNew();
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            Dictionary<string, object> body = null;
            string code, msg;
            int http = 200; // refusals stay HTTP 200: the client's GetResponse() throws on 4xx/5xx

            if (path != "/iris/regIris") { http = 404; code = "1404"; msg = "unknown path " + path; }
            else if (req.HttpMethod != "POST") { http = 405; code = "1405"; msg = "only POST is allowed"; }
            else
            {
                try
                {
                    string text;
                    using (var r = new StreamReader(req.InputStream, Encoding.UTF8)) text = r.ReadToEnd();
                    body = Json.Deserialize<Dictionary<string, object>>(text);
                    if (body == null) throw new FormatException("empty body");
                    msg = Check(body, out code);
                }
                catch (Exception e) { body = null; code = "1004"; msg = "请求格式错误 (bad JSON): " + e.Message; }
            }

            string requestId = Str(body, "request_id");
            var reply = new Dictionary<string, object>
            {
                { "status_code", code },
                { "elapsed_time", sw.ElapsedMilliseconds.ToString(CultureInfo.InvariantCulture) },
                { "message", code == "1000" ? "success" : "failed" },
                { "version", Str(body, "version") },
                { "request_id", requestId },
                { "result", new Dictionary<string, object> { { "cjjg", code == "1000" ? "1" : "0" }, { "xxms", msg } } },
            };
            byte[] bytes = Encoding.UTF8.GetBytes(Json.Serialize(reply));
            ctx.Response.StatusCode = http;
            ctx.Response.ContentType = "application/json;charset=UTF-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3} request_id={4} cjbh={5} -> {6} {7}",
                DateTime.Now, req.RemoteEndPoint, req.HttpMethod, path, requestId, Str(body, "cjbh"), code, msg);
        }

        // Returns the xxms text; code is "1000" when the registration was accepted and stored.
        static string Check(Dictionary<string, object> b, out string code)
        {
            code = "1001";
            if (Str(b, "client_id") != clientId) return "client_id 错误 (unknown client)";
            if (Str(b, "client_secret") != clientSecret) return "client_secret 错误 (bad secret)";

            code = "1002";
            var required = new List<string> { "request_id", "bcjr_xm", "cjbh" };
            if (Str(b, "zjbz") != "0") required.Add("bcjr_zjhm"); // zjbz "0": no certificate
            foreach (string f in required)
                if (string.IsNullOrWhiteSpace(Str(b, f))) return "缺少字段 " + f + " (missing field)";
            string zy = Str(b, "hmzp_zy"), yy = Str(b, "hmzp_yy");
            if (string.IsNullOrWhiteSpace(zy) && string.IsNullOrWhiteSpace(yy))
                return "缺少虹膜图像 hmzp_zy/hmzp_yy (no iris image)";
            if (!string.IsNullOrWhiteSpace(zy) && !IsBase64(zy)) return "hmzp_zy 不是有效的base64 (invalid base64)";
            if (!string.IsNullOrWhiteSpace(yy) && !IsBase64(yy)) return "hmzp_yy 不是有效的base64 (invalid base64)";

            code = "1003";
            if (RequestIds.Contains(Str(b, "request_id"))) return "request_id 重复 (already registered): " + Str(b, "request_id");
            if (Cjbhs.Contains(Str(b, "cjbh"))) return "cjbh 重复 (already registered): " + Str(b, "cjbh");

            var rec = new Dictionary<string, object>(b);
            rec.Remove("client_secret");
            rec["received_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            try { File.AppendAllText(storeFile, Json.Serialize(rec) + "\n", new UTF8Encoding(false)); }
            catch (Exception e) { code = "1500"; return "保存失败 (store failed): " + e.Message; }
            Remember(rec);
            code = "1000";
            return "登记成功";
        }

        static bool IsBase64(string s)
        {
            try { Convert.FromBase64String(s); return true; }
            catch (FormatException) { return false; }
        }
    }
}
