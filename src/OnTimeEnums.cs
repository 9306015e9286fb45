/*
 * Billing categories for work logs and item kinds, with explicit numeric values.
 */
namespace Telrino.OnTime.Stopwatch {
    public enum work_log_types {
        Billable = 0,
        NonBillable = 1,
    }

    public enum item_type {
        defects = 1,
        features = 2,
        tasks = 3,
        incidents = 4
    }
}
