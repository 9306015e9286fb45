/*
 * Talks to the server's /api/v2 endpoints for the stopwatch. Each call builds a URL from
 * StopWatchSave.Instance.activeUrl and the static user's access_token, sends it with the Windows
 * default credentials, and maps the JSON reply with JavaScriptSerializer. makeGetRequest<T> is the
 * shared list fetcher and throws a bare WebException on failure; the get*Data wrappers turn that
 * into a message box and a null result. The by-ID fetchers return null without a message, except
 * the time-unit fetcher, which shows the server's error text. The settings fetched from the server
 * decide which of the four item types (defects, features, tasks, incidents) are queried or
 * matched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace Telrino.OnTime.Stopwatch
{
public class OnTimeHandler
{
    public static List<TimeUnit> units { get; set; }
    /// <summary>
    /// Every URL below reads user.access_token, and AddWorklog also reads user.data.id, so user
    /// must be set before any request method runs.
    /// </summary>
    public static UserInformation user { get; set; }

    [Obsolete("Login flow now requires a reference to the calling FrmConfig; use the other overload of this method", true)]
    public static void Login()
    {
        FrmLogin loginForm = new FrmLogin();
        loginForm.Show();
    }

    /// <summary>
    /// Hands the calling config form to the login form before showing it. Show is modeless, so this
    /// returns before the user has finished logging in.
    /// </summary>
    public static void Login(FrmConfig source)
    {
        FrmLogin loginForm = new FrmLogin();
        loginForm.setSourceConfig(source);
        loginForm.Show();
    }
    /// <summary>
    /// Replaces user and clears StopWatchSave.Instance. Every request method dereferences that
    /// instance, so a new one must be set before the next request.
    /// </summary>
    public static void logOut()
    {
        user = new UserInformation();
        user.access_token = "a";
        StopWatchSave.Instance = null;
    }
    /// <summary>
    /// Checks the token by fetching the project list. A null token gives false. So does any failed
    /// request, because makeGetRequestRaw returns null on a WebException, and HttpWebRequest raises
    /// one for error statuses such as 401. Otherwise the token counts as good unless the body
    /// mentions invalid_token.
    /// </summary>
    public static bool isAccessTokenGood()
    {
        if (user.access_token == null)
        {
            return false;
        }

        String response = makeGetRequestRaw(string.Format("{0}/api/v2/projects?access_token={1}", StopWatchSave.Instance.activeUrl, user.access_token));

        if (response == null)
        {
            return false;
        }

        return !(response.Contains("invalid_token"));
    }
    /// <summary>
    /// Maps the caller's work log type index to the server id: 0 becomes 1, 1 becomes 2, and any
    /// other value, e.g. 5 or -1, becomes 0.
    /// </summary>
    public static int CorrectworklogType(int worklogtype)
    {
        switch (worklogtype)
        {
            case 0:
                return 1;
            case 1:
                return 2;
            default:
                return 0;
        }
    }
    /// <summary>
    /// POSTs one work log as JSON. Both durations are cast to float. itemTypeId is cast to the
    /// item_type enum and sent as the member's name; an id that matches no member is sent as its
    /// number in text. worklogType goes through CorrectworklogType, and the author id comes from
    /// user.data.id.
    /// </summary>
    public static HttpWebResponse AddWorklog(int itemId, int itemTypeId, int worklogType, double workDuration, int workDurationType, DateTime workDate, String workDesc, double remainingEstimate, int remainingEstimateType)
    {

        String addWorklogURL = string.Format("{0}/api/v2/work_logs?access_token={1}", StopWatchSave.Instance.activeUrl, user.access_token);
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(addWorklogURL);
        request.UseDefaultCredentials = true;
        request.Method = "POST";
        request.ContentType = "application/json;charset=utf-8";

       
        
        JavaScriptSerializer jss = new JavaScriptSerializer();
        // The body must be written and the writer closed before GetResponse, which is what sends
        // the request; closing the writer also closes the request stream.
        StreamWriter streamWriter = new StreamWriter(request.GetRequestStream());

        PostWorkLog postLog = new PostWorkLog
        {
            user = new UserInformationData() { id = user.data.id },
            work_done = new WorkDone() { duration = (float)workDuration, time_unit = new TimeUnit() { id = workDurationType } },
            item = new TypeItem { id = itemId, item_type = ((item_type)itemTypeId).ToString() },
            work_log_type = new WorklogType() { id = CorrectworklogType(worklogType) },
            description = workDesc,
            date_time = workDate,
            remaining_time = new RemainingTime() { duration = (float)remainingEstimate, time_unit = new TimeUnit(){ id = remainingEstimateType }}
        };

        // JavaScriptSerializer writes date_time in its \/Date(milliseconds)\/ form, counted from
        // the Unix epoch in UTC.
        string jsonPost = jss.Serialize(postLog);

        streamWriter.Write(jsonPost);
        streamWriter.Flush();
        streamWriter.Close();

        HttpWebResponse response;

        // Error statuses are not thrown to the caller; the WebException's response is returned
        // instead, so callers check StatusCode. When no response arrived at all, e.g. the host was
        // unreachable, ex.Response is null and so is the result.
        try
        {
            response = (HttpWebResponse)request.GetResponse();
        }
        catch (WebException ex)
        {
            response = (HttpWebResponse)ex.Response;
        }

        return (response);
    }

    /// <summary>
    /// Fetches one item wrapped in a SuperItem envelope and returns its data cast to T. The guard
    /// tests activeUrl, not urlToGet. A WebException or a null response gives default(T), which is
    /// null here. A data object that is not a T throws InvalidCastException, which is not caught.
    /// </summary>
    public static T makeGetRequestByID<T>(String urlToGet) where T : Item
    {
        if (String.IsNullOrEmpty(StopWatchSave.Instance.activeUrl))
        {
            return default(T);
        }

        var request = HttpWebRequest.Create(urlToGet) as HttpWebRequest;
        try
        {

            request.UseDefaultCredentials = true;
            using (var response = request.GetResponse() as HttpWebResponse)
            {
                if (response == null)
                    return default(T);
                string jsonString = null;
                using (var reader = new StreamReader(response.GetResponseStream()))
                    jsonString = reader.ReadToEnd();
                JavaScriptSerializer jss = new JavaScriptSerializer();
                SuperItem super = jss.Deserialize<SuperItem>(jsonString);
                return (T)super.data;
            }
        }
        catch (WebException)
        {
            return default(T);
        }
    }

    /// <summary>
    /// Maps a display label to the server's item type name by comparing it with each enabled type's
    /// p_label. The checks are not exclusive, so if two types share a label the later one wins,
    /// with incidents checked last. If none matches, the returned TypeItem has item_type unset
    /// rather than being null.
    /// </summary>
    public static TypeItem getCorrectItemType(String label)
    {
        if(label == null)
        {
            return null;
        }

        // getSettingsData returns null on failure, after its message; no type is found then.
        Settings userSettings = getSettingsData();
        if (userSettings == null) return null;
        TypeItem type = new TypeItem();

        if((userSettings.item_types.defects != null) && (userSettings.item_types.defects.p_label.Equals(label)))
        {
             type.item_type = "Defects";
        }
        if ((userSettings.item_types.features != null) && (userSettings.item_types.features.p_label.Equals(label)))
        {
            type.item_type = "Features";
        }
        if ((userSettings.item_types.tasks != null) && (userSettings.item_types.tasks.p_label.Equals(label)))
        {
            type.item_type = "tasks";
        }
        if ((userSettings.item_types.incidents != null) && (userSettings.item_types.incidents.p_label.Equals(label)))
        {
            type.item_type = "incidents";
        }

        return type;
    }
    /// <summary>
    /// Time-unit variant of the by-ID fetch that unwraps a SuperTimeUnit envelope. Unlike the
    /// generic version, a WebException that carries a server response shows the request URL and the
    /// response body in a message box. Either way it returns null and never rethrows.
    /// </summary>
    public static TimeUnit makeGetRequestByID(String urlToGet)
    {
        if (String.IsNullOrEmpty(StopWatchSave.Instance.activeUrl))
        {
            return null;
        }

        var request = HttpWebRequest.Create(urlToGet) as HttpWebRequest;
        try
        {

            request.UseDefaultCredentials = true;
            using (var response = request.GetResponse() as HttpWebResponse)
            {
                if (response == null)
                    return null;
                string jsonString = null;
                using (var reader = new StreamReader(response.GetResponseStream()))
                    jsonString = reader.ReadToEnd();
                JavaScriptSerializer jss = new JavaScriptSerializer();
                SuperTimeUnit super = jss.Deserialize<SuperTimeUnit>(jsonString);
                return super.data;
            }
        }
        catch (WebException w)
        {
            if (w.Response != null)
            {
                using (StreamReader reader = new StreamReader(w.Response.GetResponseStream()))
                {
                    string textString = reader.ReadToEnd();
                    w.Response.Close();
                    MessageBox.Show("The source of this error: " + urlToGet + "\nThe error itself: " + textString);
                }
            }
            return null;
            
        }
    }
    /// <summary>
    /// Returns the body as text. A null or empty URL gives "", and so does a null response, but a
    /// WebException gives null, so null is what marks a failed request.
    /// </summary>
    public static String makeGetRequestRaw(String urlToGet)
    {
        if (String.IsNullOrEmpty(urlToGet))
        {
            return "";
        }
        var request = HttpWebRequest.Create(urlToGet) as HttpWebRequest;
        HttpWebResponse response = null;
        try
        {

            request.UseDefaultCredentials = true;
            using (response = request.GetResponse() as HttpWebResponse)
            {
                if (response == null)
                    return "";

                string jsonString = null;
                using (var reader = new StreamReader(response.GetResponseStream()))
                    jsonString = reader.ReadToEnd();
                response.Close();
                return (jsonString);
            }
        }
        catch (WebException)
        {
            return null;
        }
    }
    /// <summary>
    /// Shared fetch-and-deserialize used by the get*Data wrappers and getAllItemsData. An empty URL
    /// or a null response gives null. Any WebException is replaced by a new, empty WebException, so
    /// callers learn only that the request failed. Other exceptions, such as those from malformed
    /// JSON, pass through uncaught.
    /// </summary>
    public static T makeGetRequest<T>(String urlToGet) where T : class
    {
        if (String.IsNullOrEmpty(urlToGet))
        {
            return default(T);
        }

        var request = HttpWebRequest.Create(urlToGet) as HttpWebRequest;
        try
        {

            request.UseDefaultCredentials = true;
            using (var response = request.GetResponse() as HttpWebResponse)
            {
                if (response == null)
                    return default(T);
                string jsonString = null;
                using (var reader = new StreamReader(response.GetResponseStream()))
                    jsonString = reader.ReadToEnd();
                JavaScriptSerializer jss = new JavaScriptSerializer();
                // Lifts JavaScriptSerializer's default length cap; otherwise large item lists
                // would exceed it and raise an exception.
                jss.MaxJsonLength = Int32.MaxValue;
                return jss.Deserialize<T>(jsonString);
            }
        }
        catch (WebException)
        {
           throw new WebException();
        }
    }
    /// <summary>
    /// Upper-cases only the first character, using the current culture: "defects" becomes
    /// "Defects", "" stays "", and a null input throws.
    /// </summary>
    public static String Capitalize(String input)
    {
        char[] array = input.ToCharArray();
        // Handle the first letter in the string.
        if (array.Length >= 1)
        {
            array[0] = char.ToUpper(array[0]);
        }
        return new String(array);
    }
    /// <summary>
    /// Converts a duration to minutes by multiplying by its unit's conversion_factor, e.g. 1.5 of a
    /// unit with factor 60 gives 90. Each call makes a server request for the unit, and if that
    /// fails the result is 0.
    /// </summary>
    public static float getTimeMinutes(Duration duration)
    {
        TimeUnit time = getTimeUnitsData(duration.time_unit.id);
        if(time == null)
        {
            return 0;
        }

        return (duration.duration*(float)time.conversion_factor);
    }
    public static void showAPIErrorMessage()
    {
        MessageBox.Show("An error occurred while trying to contact your OnTime instance. Please check your network connection and try again.", "OnTimeStopWatch");
    }
    /// <summary>
    /// Like the other get*Data wrappers below, a failed request shows the generic API message and
    /// returns null, so callers must check for null.
    /// </summary>
    public static Projects getProjectsData()
    {
        try
        {
            Projects projects = makeGetRequest<Projects> (string.Format("{0}/api/v2/projects?access_token={1}",StopWatchSave.Instance.activeUrl, user.access_token));
            return projects;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    /// <summary>
    /// The type is lower-cased before it goes into the query, e.g. "Defects" is sent as
    /// type=defects; a null itemType throws before any request is made.
    /// </summary>
    public static Filters getFiltersData(string itemType)
    {
        itemType = itemType.ToLower();
        try
        {
            Filters filters = makeGetRequest<Filters>(string.Format("{0}/api/v2/filters?access_token={1}&type={2}", StopWatchSave.Instance.activeUrl, user.access_token,itemType));
            return filters;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    public static Defects getDefectsData()
    {
        try
        {
            Defects defects = makeGetRequest<Defects>(string.Format("{0}/api/v2/defects?access_token={1}", StopWatchSave.Instance.activeUrl, user.access_token));
            return defects;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    /// <summary>
    /// Like the other get*DataByID methods, this shows no message: a failed fetch, or a null
    /// reference raised while building the Defect, gives null.
    /// </summary>
    public static Defect getDefectDataByID(int id)
    {
        try
        {
            Defect defect = new Defect(makeGetRequestByID<Item>(string.Format("{0}/api/v2/defects/{1}?access_token={2}",StopWatchSave.Instance.activeUrl, id, user.access_token)));
            return defect;
        }
        catch (WebException)
        {
            return null;
        }
        catch (NullReferenceException)
        {
            return null;
        }
    }
    public static Features getFeaturesData()
    {
        try
        {
            Features features = makeGetRequest<Features>(string.Format("{0}/api/v2/features?access_token={1}", StopWatchSave.Instance.activeUrl, user.access_token));
            return features;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    public static Feature getFeatureDataByID(int id)
    {
        try
        {
            Feature feature = new Feature(makeGetRequestByID<Item>(string.Format("{0}/api/v2/features/{1}?access_token={2}",StopWatchSave.Instance.activeUrl, id,user.access_token)));
            return feature;
        }
        catch (WebException)
        {
            return null;
        }
        catch (NullReferenceException)
        {
            return null;
        }
    }
    public static Tasks getTasksData()
    {
        try
        {
            Tasks tasks = makeGetRequest<Tasks>(string.Format("{0}/api/v2/tasks?access_token={1}",StopWatchSave.Instance.activeUrl, user.access_token));
            return tasks;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    public static Task getTaskDataByID(int id)
    {
        try
        {
            Task task = new Task(makeGetRequestByID<Item>(string.Format("{0}/api/v2/tasks/{1}?access_token={2}",StopWatchSave.Instance.activeUrl, id,user.access_token)));
            return task;
        }
        catch (WebException)
        {
            return null;
        }
        catch (NullReferenceException)
        {
            return null;
        }
    }
    public static Incidents getIncidentsData()
    {
        try
        {
            Incidents incidents = makeGetRequest<Incidents>(string.Format("{0}/api/v2/incidents?access_token={1}",StopWatchSave.Instance.activeUrl, user.access_token));
            return incidents;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    /// <summary>
    /// Unlike the other by-ID methods, this takes the id as a string and places it in the URL path
    /// exactly as given.
    /// </summary>
    public static Incident getIncidentDataByID(String id)
    {
        try
        {
            Incident incident = new Incident(makeGetRequestByID<Item>(string.Format("{0}/api/v2/incidents/{1}?access_token={2}",StopWatchSave.Instance.activeUrl, id,user.access_token)));
            return incident;
        }
        catch (WebException)
        {
            return null;
        }
        catch (NullReferenceException)
        {
            return null;
        }
    }
    public static Settings getSettingsData()
    {
        try
        {
            Settings settings = makeGetRequest<Settings>(string.Format("{0}/api/v2/settings?access_token={1}", StopWatchSave.Instance.activeUrl, user.access_token));
            return settings;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    public static Worklogtypes getWorkLogTypesData()
    {
        try
        {
            Worklogtypes worklogTypes = makeGetRequest<Worklogtypes>(string.Format("{0}/api/v2/picklists/work_log_types?access_token={1}",StopWatchSave.Instance.activeUrl, user.access_token));
            return worklogTypes;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    public static TimeUnits getTimeUnitsData()
    {
        try
        {
            TimeUnits timeUnits = makeGetRequest<TimeUnits>(string.Format("{0}/api/v2/picklists/time_units?access_token={1}", StopWatchSave.Instance.activeUrl, user.access_token));
            return timeUnits;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    /// <summary>
    /// Returns the single unit from the non-generic makeGetRequestByID, which reports server errors
    /// itself and returns null on failure.
    /// </summary>
    public static TimeUnit getTimeUnitsData(int id)
    {
        try
        {
            TimeUnit timeUnit = makeGetRequestByID(string.Format("{0}/api/v2/picklists/time_units/{1}?access_token={2}",StopWatchSave.Instance.activeUrl, id, user.access_token));
            return timeUnit;
        }
        catch (WebException)
        {
            showAPIErrorMessage();
            return null;
        }
    }
    /// <summary>
    /// Gathers items of several types into one list. Without filters it requests each item type the
    /// settings enable, in the order defects, features, tasks, incidents. With filters it requests
    /// only the type whose item_type value equals FilterType, adds filter_id, and ignores the
    /// settings. Both paths include sub-project and sub-release items. A FilterType that matches no
    /// type gives an empty list.
    /// </summary>
    public static List<Item> getAllItemsData(int projectid, String searchText, bool useFilters,int filterId,int FilterType)
    {
        List<Item> items = new List<Item>();

        // A null settings result, after its message, returns the empty list when the settings
        // choose the item types below.
        Settings settings = getSettingsData();
        if (searchText != "")
        {
            // A non-empty search is URL-encoded into its query parameter, e.g. "login bug" becomes
            // &search_string=login+bug; an empty search adds nothing.
            searchText = String.Format("&search_string={0}", HttpUtility.UrlEncode(searchText));
        }
        string projectString = "";
        // A project id of 0 leaves the query unrestricted by project.
        if (projectid != 0)
        {
            projectString = string.Format("&project_id={0}", projectid);
        }

        String includeRelatedItems = "&include_sub_projects_items=true&include_sub_releases_items=true";

        if (!useFilters)
        {
            if (settings == null) return items;
            // A WebException shows the message and stops the remaining type requests. The items
            // already added are kept, so a partial list is returned.
            try
            {
                if (settings.item_types.defects != null)
                {
                    Defects defects = makeGetRequest<Defects>(string.Format("{0}/api/v2/defects?access_token={1}{2}{3}{4}", StopWatchSave.Instance.activeUrl, user.access_token,searchText, projectString, includeRelatedItems));
                    foreach (Defect d in defects.data)
                    {
                        items.Add(d);
                    }
                }
                if (settings.item_types.features != null)
                {
                    Features features = makeGetRequest<Features>(string.Format("{0}/api/v2/features?access_token={1}{2}{3}{4}", StopWatchSave.Instance.activeUrl, user.access_token,searchText, projectString, includeRelatedItems));
                    foreach (Feature d in features.data)
                    {
                        items.Add(d);
                    }
                }
                if (settings.item_types.tasks != null)
                {
                    Tasks tasks = makeGetRequest<Tasks>(string.Format("{0}/api/v2/tasks?access_token={1}{2}{3}{4}", StopWatchSave.Instance.activeUrl, user.access_token, searchText, projectString, includeRelatedItems));
                    foreach (Task d in tasks.data)
                    {
                        items.Add(d);
                    }
                }
                if (settings.item_types.incidents != null)
                {
                    Incidents incidents = makeGetRequest<Incidents>(string.Format("{0}/api/v2/incidents?access_token={1}{2}{3}{4}", StopWatchSave.Instance.activeUrl, user.access_token, searchText, projectString, includeRelatedItems));
                    foreach (Incident d in incidents.data)
                    {
                        items.Add(d);
                    }
                }
            }
            catch (WebException)
            {
                showAPIErrorMessage();
            }
        }
        else
        {
            // Settings are not checked on this path, so it runs even when the settings fetch
            // failed.
            try
            {
                switch (FilterType)
                {
                    case (int)item_type.defects:
                        // Here the project and search parameters come before filter_id, while the
                        // unfiltered path puts search first; the order of query parameters does
                        // not change the request.
                        Defects defects = makeGetRequest<Defects>(string.Format("{0}/api/v2/defects?access_token={1}{2}{3}&filter_id={4}{5}", StopWatchSave.Instance.activeUrl, user.access_token, projectString, searchText, filterId, includeRelatedItems));
                        foreach (Defect d in defects.data)
                        {
                            items.Add(d);
                        }
                        break;
                    case (int)item_type.features:
                        Features features = makeGetRequest<Features>(string.Format("{0}/api/v2/features?access_token={1}{2}{3}&filter_id={4}{5}", StopWatchSave.Instance.activeUrl, user.access_token, projectString, searchText, filterId, includeRelatedItems));
                        foreach (Feature d in features.data)
                        {
                            items.Add(d);
                        }
                        break;
                    case (int)item_type.tasks:
                        Tasks tasks = makeGetRequest<Tasks>(string.Format("{0}/api/v2/tasks?access_token={1}{2}{3}&filter_id={4}{5}", StopWatchSave.Instance.activeUrl, user.access_token, projectString, searchText, filterId, includeRelatedItems));
                        foreach (Task d in tasks.data)
                        {
                            items.Add(d);
                        }
                        break;
                    case (int)item_type.incidents:
                        Incidents incidents = makeGetRequest<Incidents>(string.Format("{0}/api/v2/incidents?access_token={1}{2}{3}&filter_id={4}{5}", StopWatchSave.Instance.activeUrl, user.access_token, projectString, searchText, filterId, includeRelatedItems));
                        foreach (Incident d in incidents.data)
                        {
                            items.Add(d);
                        }
                        break;
                }
            }
            catch (WebException)
            {
                showAPIErrorMessage();
            }
        }
        return (items);
    }
}

}
