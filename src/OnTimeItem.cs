namespace Telrino.OnTime.Stopwatch {
    /// <summary>
    /// One row of a search or quick add: the item's ids and the names shown for it.
    /// </summary>
    public class OnTimeItem {
        public int ItemID { get; set; }
        public int ItemTypeID { get; set; }
        public string ItemTypeName { get; set; }
        public string ItemNumber { get; set; }
        public string Name { get; set; }
        public string ProjectName { get; set; }
        public string AssignedToName { get; set; }
        public string Priority { get; set; }
        public int PriorityDisplayOrder { get; set; }
        public string Status { get; set; }
        public int StatusDisplayOrder { get; set; }
        public string WorkflowStepName { get; set; }

        public OnTimeItem() {
        }

        public OnTimeItem(int itemId, int itemTypeId, int priorityDisplayOrder, int statusDisplayOrder, string itemNumber, string name, string projectName, string assignedToName, string priority, string status, string workflowStepName) {
            ItemID = itemId;
            ItemTypeID = itemTypeId;
            PriorityDisplayOrder = priorityDisplayOrder;
            StatusDisplayOrder = statusDisplayOrder;
            ItemNumber = itemNumber;
            Name = name;
            ProjectName = projectName;
            AssignedToName = assignedToName;
            Priority = priority;
            Status = status;
            WorkflowStepName = workflowStepName;
        }
    }

    /// <summary>
    /// An item type or a filter as a list entry (label), and the item reference of a posted work
    /// log (id, item_type).
    /// </summary>
    public class TypeItem {
        public int id { get; set; }
        public string item_type { get; set; }
        public string label { get; set; }
        public string number { get; set; }

        public TypeItem() {
        }

        public TypeItem(int id, string name) {
            this.id = id;
            label = name;
            item_type = name;
        }

        public override string ToString() {
            return label;
        }
    }

    /// <summary>
    /// A combo box entry that shows Name and carries Id.
    /// </summary>
    public class ListBoxItem {
        public int Id { get; set; }
        public string Name { get; set; }

        public ListBoxItem(int id, string name) {
            Id = id;
            Name = name;
        }

        public override string ToString() {
            return Name;
        }
    }
}
