/*
 * Sort keys per column in both directions, NONE for unsorted, and four rounding modes: None,
 * Nearest, Up and Down.
 */
namespace Telrino.OnTime.Stopwatch {
    public enum SortType {
        idASCENDING,
        idDESCENDING,
        typeASCENDING,
        typeDESCENDING,
        nameASCENDING,
        nameDESCENDING,
        projectASCENDING,
        projectDESCENDING,
        priorityASCENDING,
        priorityDESCENDING,
        statusASCENDING,
        statusDESCENDING,
        workflowASCENDING,
        workflowDESCENDING,
        assignedASCENDING,
        assignedDESCENDING,
        NONE
    }

    public enum RoundingType {
        None,
        Nearest,
        Up,
        Down
    }
}
