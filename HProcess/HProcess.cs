using System.Windows.Controls;
using System.Windows.Media;

namespace HProcess
{
    /// <summary>
    /// Horizontal gauge of the dashboard: a ProgressBar from 0 to 100 whose bar is drawn in BarColor.
    /// </summary>
    public class HProcess : ProgressBar
    {
        public Brush BarColor
        {
            get { return Foreground; }
            set { Foreground = value; }
        }
    }
}
