/*
 * Plain holder of two settable strings, a name and a path, with no validation.
 */
namespace WpfApplication1.QuanoRa
{
    public class Startup
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
