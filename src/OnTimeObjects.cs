/*
 * Plain property bags with no logic beyond ToString and copying. The classes named in the plural,
 * plus SuperItem and SuperTimeUnit, each have a single data member: the wrapper in which a list or
 * a single object arrives. PostWorkLog gathers UserInformationData, WorkDone, TypeItem,
 * WorklogType and RemainingTime into one object. Item's copy constructor lets a generic item read
 * through SuperItem become a Defect, Feature, Task or Incident.
 */
using System;
using System.Collections.Generic;

namespace Telrino.OnTime.Stopwatch {
    /// <summary>
    /// The shapes of the v2 web API's JSON, read and written by JavaScriptSerializer; the member
    /// names are the API's own, so they must not be renamed.
    /// </summary>
    public class UserInformation {
        public string access_token { get; set; }
        public UserInformationData data { get; set; }
    }

    /// <summary>
    /// Also used as PostWorkLog.user, so the id read inside UserInformation.data can be sent back
    /// unchanged.
    /// </summary>
    public class UserInformationData {
        public int id { get; set; }
    }

    public class TimeUnit {
        public int id { get; set; }
        public string name { get; set; }
        public string abbreviation { get; set; }
        // Minutes per unit: 1 for minutes, 60 for hours.
        public double conversion_factor { get; set; }

        /// <summary>
        /// This is the text FrmSettings shows in its time unit combo box.
        /// </summary>
        public override string ToString() {
            return name;
        }
    }

    public class TimeUnits {
        public List<TimeUnit> data { get; set; }
    }

    public class SuperTimeUnit {
        public TimeUnit data { get; set; }
    }

    /// <summary>
    /// duration counts units of time_unit; by conversion_factor, 90 minutes in a unit with factor
    /// 60 is 1.5. WorkDone and RemainingTime add no members and only give PostWorkLog's two
    /// durations their own types.
    /// </summary>
    public class Duration {
        public float duration { get; set; }
        public TimeUnit time_unit { get; set; }
    }

    public class WorkDone : Duration {
    }

    public class RemainingTime : Duration {
    }

    public class WorklogType {
        public int id { get; set; }
    }

    /// <summary>
    /// Adds the name to the id, whereas PostWorkLog.work_log_type is declared as the base type,
    /// which carries the id alone.
    /// </summary>
    public class Worklogtype : WorklogType {
        public string name { get; set; }
    }

    public class Worklogtypes {
        public List<Worklogtype> data { get; set; }
    }

    public class PostWorkLog {
        public UserInformationData user { get; set; }
        public WorkDone work_done { get; set; }
        public TypeItem item { get; set; }
        public WorklogType work_log_type { get; set; }
        public string description { get; set; }
        public DateTime date_time { get; set; }
        public RemainingTime remaining_time { get; set; }
    }

    public class postWorklogResponse {
        public postWorklogResponseData data { get; set; }
    }

    public class postWorklogResponseData {
        /// <summary>
        /// The only field kept from a post's response.
        /// </summary>
        public bool itemUpdated { get; set; }
    }

    public class Project {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Projects {
        public List<Project> data { get; set; }
    }

    public class AssignedTo {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class PicklistValue {
        public string name { get; set; }
        public int order { get; set; }
    }

    public class Item {
        public int id { get; set; }
        public string number { get; set; }
        public string name { get; set; }
        public Project project { get; set; }
        public AssignedTo assigned_to { get; set; }
        public PicklistValue priority { get; set; }
        public PicklistValue status { get; set; }
        public PicklistValue workflow_step { get; set; }
        public Duration remaining_duration { get; set; }

        public Item() {
        }

        /// <summary>
        /// Copies another item; a null item throws NullReferenceException, which the
        /// get...DataByID callers turn into null.
        /// </summary>
        public Item(Item item) {
            // A member-wise copy: project, assigned_to, the picklist values and remaining_duration
            // are the same objects as in the source item, not copies of them.
            id = item.id;
            number = item.number;
            name = item.name;
            project = item.project;
            assigned_to = item.assigned_to;
            priority = item.priority;
            status = item.status;
            workflow_step = item.workflow_step;
            remaining_duration = item.remaining_duration;
        }
    }

    public class SuperItem {
        public Item data { get; set; }
    }

    /// <summary>
    /// These four types add nothing to Item; their copy constructors only retype a generic Item.
    /// </summary>
    public class Defect : Item {
        public Defect() { }
        public Defect(Item item) : base(item) { }
    }

    public class Feature : Item {
        public Feature() { }
        public Feature(Item item) : base(item) { }
    }

    public class Task : Item {
        public Task() { }
        public Task(Item item) : base(item) { }
    }

    public class Incident : Item {
        public Incident() { }
        public Incident(Item item) : base(item) { }
    }

    public class Defects {
        public List<Defect> data { get; set; }
    }

    public class Features {
        public List<Feature> data { get; set; }
    }

    public class Tasks {
        public List<Task> data { get; set; }
    }

    public class Incidents {
        public List<Incident> data { get; set; }
    }

    public class Filter {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Filters {
        public List<Filter> data { get; set; }
    }

    /// <summary>
    /// p_label is the single member kept per item type. ItemTypesSettings holds one for each of the
    /// four types, reached as Settings.item_types.tasks.p_label and so on.
    /// </summary>
    public class ItemTypeSettings {
        public string p_label { get; set; }
    }

    public class ItemTypesSettings {
        public ItemTypeSettings defects { get; set; }
        public ItemTypeSettings features { get; set; }
        public ItemTypeSettings tasks { get; set; }
        public ItemTypeSettings incidents { get; set; }
    }

    public class Settings {
        public ItemTypesSettings item_types { get; set; }
    }
}
