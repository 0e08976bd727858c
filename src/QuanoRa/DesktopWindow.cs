/*
 * Plain holder of four settable strings with no logic; memory is kept as text, not a number.
 */
namespace WpfApplication1.QuanoRa
{
    public class DesktopWindow
    {
        public string ProcessName { get; set; }
        public string Memory { get; set; }
        public string User { get; set; }
        public string Discription { get; set; }
    }
}
