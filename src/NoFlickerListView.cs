using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch {
    /// <summary>
    /// A ListView that paints double-buffered, so the redraw of every row each second does not
    /// flicker.
    /// </summary>
    public class NoFlickerListView : ListView {
        public NoFlickerListView() {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
