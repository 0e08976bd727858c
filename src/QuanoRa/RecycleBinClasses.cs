/*
 * Two plain data holders with settable string properties: RecycleBin has Name and Origin, Bin only
 * Name.
 */
using System.Windows.Controls;

namespace WpfApplication1.QuanoRa
{
    public class RecycleBin 
    {

        public string Name { get; set; }

        public string Origin { get; set; }
    }

    public class Bin
    {

        public string Name { get; set; }
    }


    
}
