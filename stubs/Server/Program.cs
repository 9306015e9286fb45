// STAND-IN: a small working replacement for the work-item server's v2 web API, which cannot be
// had here. It answers only the calls that OnTimeHandler and FrmLogin make, from the JSON data
// file given on its command line, kept in memory while it runs:
//   mono StandInServer.exe <port> <data file>
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace StandIn
{
    public class StandInServer
    {
        private static readonly string[] ItemTypes = { "defects", "features", "tasks", "incidents" };

        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly Dictionary<string, object> data;
        // Issued access tokens and the id of the user each belongs to.
        private readonly Dictionary<string, int> tokens = new Dictionary<string, int>();
        private readonly List<object> workLogs = new List<object>();

        public StandInServer(int port, string dataFile)
        {
            data = (Dictionary<string, object>)json.DeserializeObject(File.ReadAllText(dataFile));
                        listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public static void Main(string[] args)
        {
            StandInServer server = new StandInServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Stand-in server listening on http://127.0.0.1:{0}", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }

                object body;
                int status;
                string text;
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    text = reader.ReadToEnd();
                }
                lock (data)
                {
                    try { status = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/').Split('/'), context.Request.QueryString, text, out body); }
                    catch (Exception e) { status = 400; body = Error("bad_request", e.Message); }
                }

                byte[] bytes = Encoding.UTF8.GetBytes(json.Serialize(body));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                // A client that has gone away must not stop the server.
                try
                {
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception) { }
            }
        }

        private int Route(string method, string[] path, System.Collections.Specialized.NameValueCollection query, string text, out object body)
        {
            body = Error("not_found", "No such resource.");
            if (path.Length == 3 && path[0] == "api" && path[1] == "oauth2" && path[2] == "token")
            {
                return SignIn(query, out body);
            }
            if (path.Length < 3 || path[0] != "api" || path[1] != "v2") return 404;

            int userId;
            string token = query["access_token"];
            if (token == null || !tokens.TryGetValue(token, out userId))
            {
                body = Error("invalid_token", "The access token is missing, expired or unknown.");
                return 401;
            }

            string resource = path[2];
            if (method == "POST" && resource == "work_logs" && path.Length == 3)
            {
                return PostWorkLog(userId, (Dictionary<string, object>)json.DeserializeObject(text), out body);
            }
            if (method != "GET") return 404;

            if (resource == "projects" && path.Length == 3)
            {
                body = Data(data["projects"]);
                return 200;
            }
            if (resource == "settings" && path.Length == 3)
            {
                // The item type labels sit at the top of this answer, as Settings reads them.
                body = new Dictionary<string, object> { { "item_types", data["item_types"] } };
                return 200;
            }
            if (resource == "filters" && path.Length == 3)
            {
                List<object> filters = new List<object>();
                foreach (Dictionary<string, object> filter in (IEnumerable)data["filters"])
                {
                    if ((string)filter["type"] == query["type"]) filters.Add(filter);
                }
                body = Data(filters);
                return 200;
            }
            if (resource == "picklists" && path.Length >= 4 && (path[3] == "time_units" || path[3] == "work_log_types"))
            {
                IEnumerable list = (IEnumerable)data[path[3]];
                if (path.Length == 4)
                {
                    body = Data(list);
                    return 200;
                }
                return Found(FindById(list, int.Parse(path[4])), out body);
            }
            if (Array.IndexOf(ItemTypes, resource) >= 0)
            {
                if (path.Length == 4) return Found(FindById((IEnumerable)data[resource], int.Parse(path[3])), out body);
                return ListItems(resource, query, out body);
            }
            return 404;
        }

        /// <summary>
        /// Checks the user's password and issues a new token.
        /// </summary>
        private int SignIn(System.Collections.Specialized.NameValueCollection query, out object body)
        {
            foreach (Dictionary<string, object> user in (IEnumerable)data["users"])
            {
                if ((string)user["name"] == query["username"] && (string)user["password"] == query["password"])
                {
                    string token = Guid.NewGuid().ToString("N");
                    int id = Convert.ToInt32(user["id"]);
                    tokens[token] = id;
                    body = new Dictionary<string, object> { { "access_token", token }, { "token_type", "bearer" }, { "data", new Dictionary<string, object> { { "id", id }, { "name", user["name"] } } } };
                    return 200;
                }
            }
            body = Error("invalid_grant", "The user name or password is wrong.");
            return 400;
        }

        /// <summary>
        /// The items of one type that match the search text (any case), the project and the filter.
        /// </summary>
        private int ListItems(string type, System.Collections.Specialized.NameValueCollection query, out object body)
        {
            Dictionary<string, object> filter = null;
            if (query["filter_id"] != null)
            {
                filter = FindById((IEnumerable)data["filters"], int.Parse(query["filter_id"]));
                if (filter == null || (string)filter["type"] != type) return Found(null, out body);
            }

            List<object> items = new List<object>();
            foreach (Dictionary<string, object> item in (IEnumerable)data[type])
            {
                if (query["search_string"] != null && ((string)item["name"]).IndexOf(query["search_string"], StringComparison.OrdinalIgnoreCase) < 0) continue;
                if (query["project_id"] != null && Convert.ToInt32(Field(item, "project", "id")) != int.Parse(query["project_id"])) continue;
                if (filter != null && !Equals(Field(item, (string)filter["field"], "name"), filter["value"])) continue;
                items.Add(item);
            }
            body = Data(items);
            return 200;
        }

        /// <summary>
        /// Keeps the work log, adds the work done to the item and sets its remaining estimate,
        /// unless the item is locked.
        /// </summary>
        private int PostWorkLog(int userId, Dictionary<string, object> log, out object body)
        {
            body = null;
            Dictionary<string, object> user = FindById((IEnumerable)data["users"], userId);
            if (user.ContainsKey("cannot_post") && (bool)user["cannot_post"])
            {
                body = Error("forbidden", "This user may not post work logs.");
                return 403;
            }

            Dictionary<string, object> reference = (Dictionary<string, object>)log["item"];
            string type = (string)reference["item_type"];
            Dictionary<string, object> item = Array.IndexOf(ItemTypes, type) < 0 ? null : FindById((IEnumerable)data[type], Convert.ToInt32(reference["id"]));
            Dictionary<string, object> workDone = log.ContainsKey("work_done") ? (Dictionary<string, object>)log["work_done"] : null;
            if (item == null || workDone == null || Convert.ToDouble(workDone["duration"]) <= 0)
            {
                body = Error("bad_request", "The work log needs an existing item and a duration.");
                return 400;
            }
            Dictionary<string, object> workUnit = FindById((IEnumerable)data["time_units"], Convert.ToInt32(Field(workDone, "time_unit", "id")));
            if (workUnit == null)
            {
                body = Error("bad_request", "Unknown time unit.");
                return 400;
            }

            log["user_id"] = userId;
            workLogs.Add(log);

            bool updated = !(item.ContainsKey("locked") && (bool)item["locked"]);
            if (updated)
            {
                item["actual_minutes"] = Convert.ToDouble(item["actual_minutes"]) + Convert.ToDouble(workDone["duration"]) * Convert.ToDouble(workUnit["conversion_factor"]);
                if (log.ContainsKey("remaining_time") && log["remaining_time"] != null)
                {
                    Dictionary<string, object> remaining = (Dictionary<string, object>)log["remaining_time"];
                    item["remaining_duration"] = new Dictionary<string, object> { { "duration", remaining["duration"] }, { "time_unit", new Dictionary<string, object> { { "id", Field(remaining, "time_unit", "id") } } } };
                }
            }
            body = Data(new Dictionary<string, object> { { "itemUpdated", updated } });
            return 201;
        }

        private int Found(Dictionary<string, object> entry, out object body)
        {
            body = entry == null ? Error("not_found", "No such item.") : Data(entry);
            return entry == null ? 404 : 200;
        }

        private static Dictionary<string, object> FindById(IEnumerable list, int id)
        {
            foreach (Dictionary<string, object> entry in list)
            {
                if (Convert.ToInt32(entry["id"]) == id) return entry;
            }
            return null;
        }

        private static object Field(Dictionary<string, object> entry, string name, string member)
        {
            Dictionary<string, object> inner = entry.ContainsKey(name) ? entry[name] as Dictionary<string, object> : null;
            return inner == null || !inner.ContainsKey(member) ? null : inner[member];
        }

        private static object Data(object value)
        {
            return new Dictionary<string, object> { { "data", value } };
        }

        private static object Error(string error, string description)
        {
            return new Dictionary<string, object> { { "error", error }, { "error_description", description } };
        }
    }
}
