/*
 * Fills a panel of labels with operating system, network, processor, memory and disk details as
 * soon as the control is built. GetSystemDetail reads each value from a static method on
 * Helper.WindowsVersion and assigns it straight to a label's Content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Management;

namespace WpfApplication1.QuanoRa
{
    /// <summary>
    /// Interaction logic for Information.xaml
    /// </summary>
    public partial class Information : System.Windows.Controls.UserControl
    {
        public Information()
        {
            // The labels exist only after InitializeComponent, so GetSystemDetail must follow it.
            InitializeComponent();
            GetSystemDetail();
        }

        public void GetSystemDetail ()
        {
            osNameValue.Content         = WpfApplication1.Helper.WindowsVersion.GetOSName();
            osversion.Content           = Helper.WindowsVersion.GetOSVersion();
            osplateform.Content         = Helper.WindowsVersion.GetOSPlateForm();
            lblsystemname.Content       = Helper.WindowsVersion.GetSystemName();
            lblipaddress.Content        = Helper.WindowsVersion.GetIpAddress();
            lblmacaddress.Content       = Helper.WindowsVersion.GetMac();
            lblprocessorname.Content    = Helper.WindowsVersion.GetProcessorName();
            lblram.Content              = Helper.WindowsVersion.GetRamInMBytes();
            lblharddisk.Content         = Helper.WindowsVersion.GetHardSize();
            lblfreeharddisk.Content     = Helper.WindowsVersion.GetHardFreeSize();
            
        
        }

 
 
       

    }
}
