/*
 * Shows a window whose embedded browser opens a fixed remote-support web page when created.
 */
using System.Windows;
using System.Windows.Controls;
using Registrys;

namespace WpfApplication1
{
    public partial class remote : Window
    {

        public remote()
        {
            InitializeComponent();
            WebBrowser1.Navigate("https://www.fastsupport.com/");

        }
      
       
    }
}
