/*
 * Turns cleanup counts and disk space into four gauge bars and a free-space gauge. FillProcess
 * asks a new Cleaner for item counts and stores four totals in fields. ProcessRecyclebin,
 * FillProcessJunkFiles, ProssIEData and GetBrowserData each map one of those totals onto a fixed
 * bar value and colour through a ladder of ranges. ProcessSecure does not use the fields; it
 * divides free disk space by total disk space across ready drives. The constructor runs this
 * sequence once after InitializeComponent, and a mouse press on the main grid runs it again, so
 * FillProcess must come first each time.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Management;
using System.Diagnostics;

namespace WpfApplication1.QuanoRa
{
    /// <summary>
    /// Interaction logic for Home.xaml
    /// </summary>
    public partial class Home : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Totals cached by FillProcess and read by the bar methods; they start at zero, so a bar
        /// method called before FillProcess shows its lowest level.
        /// </summary>
        int recyclebincount = 0;
        int junkfilecount = 0;
        int iedata = 0;
        int browserdata = 0;

        public Home()
        {
            // Named elements such as prossrecyclebin exist only after InitializeComponent, so it
            // must run before the bar methods.
            InitializeComponent();
            FillProcess();
            ProcessRecyclebin();
            FillProcessJunkFiles();
            ProssIEData();
            GetBrowserData();
            ProcessSecure();
        }

        
        #region Function STart
        /// <summary>
        /// Fill Process
        /// </summary>
        public void FillProcess()
        {
            Cleaner clean = new Cleaner();
            recyclebincount = clean.RecyclebinCount();

            int tempcount = clean.TempCount();
            int downloadcount = clean.DownloadItems();
            // Junk total is temp items plus download items, e.g. 150 + 80 = 230, which
            // FillProcessJunkFiles places in its 200 to 499 band.
            junkfilecount = tempcount + downloadcount;

            int IeCache = clean.IeCacheCount();
            int IeCookies = clean.IeCookiesCount();
            int IeHistry = clean.IeHistry();
            // IE total adds cache, cookie and history counts into one figure for ProssIEData.
            iedata = IeCache + IeCookies + IeHistry;

            int SysCahe = clean.CacheCount();
            int sysSession = clean.SessionCount();
            int sysHistory = clean.HistoryCount();
            // Browser total adds cache, session and history counts into one figure for
            // GetBrowserData.
            browserdata = SysCahe + sysSession + sysHistory;


        }

        public void ProcessRecyclebin()
        {
            // Bands are 0, 1-50, 51-200, 201-500, 501-1000 and above 1000, with bar values 1, 7,
            // 25, 56, 78 and 94 and colours shading from green to red; 120 items gives 25 in
            // SpringGreen. A negative count matches no branch and leaves the bar as it was.
            if (recyclebincount==0)
            {
                this.prossrecyclebin.Value     = 1;
                this.prossrecyclebin.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (recyclebincount > 0 && recyclebincount<= 50)
            {

                this.prossrecyclebin.Value = 7;
                this.prossrecyclebin.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (recyclebincount > 50 && recyclebincount <= 200)
            {
                this.prossrecyclebin.Value = 25;
                this.prossrecyclebin.BarColor = System.Windows.Media.Brushes.SpringGreen;
            }

            else if (recyclebincount > 200 && recyclebincount <= 500)
            {

                this.prossrecyclebin.Value = 56;
                this.prossrecyclebin.BarColor = System.Windows.Media.Brushes.YellowGreen;
            }

            else if (recyclebincount >500 && recyclebincount <= 1000)
            {

                this.prossrecyclebin.Value = 78;
                this.prossrecyclebin.BarColor = System.Windows.Media.Brushes.Gold;
            }

            else if (recyclebincount > 1000)
            {
                this.prossrecyclebin.Value = 94;
                this.prossrecyclebin.BarColor = System.Windows.Media.Brushes.Red;
            }
            
        }
        /// <summary>
        /// Fill Process Junk File
        /// </summary>
        public void FillProcessJunkFiles()
        {
            // Lower bounds are inclusive here, unlike the recycle bin ladder: 0, 1-199, 200-499,
            // 500-699, 700-1199 and 1200 up, so exactly 200 gives 15 and 199 gives 5.
            if (junkfilecount == 0)
            {
                this.prossjunkfiles.Value = 1;
                this.prossjunkfiles.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (junkfilecount > 0 && junkfilecount < 200)
            {
                this.prossjunkfiles.Value = 5;
                this.prossjunkfiles.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (junkfilecount >= 200 && junkfilecount < 500)
            {
                this.prossjunkfiles.Value = 15;
                this.prossjunkfiles.BarColor = System.Windows.Media.Brushes.SpringGreen;
            }

            else if (junkfilecount >= 500 && junkfilecount < 700)
            {
                this.prossjunkfiles.Value = 47;
                this.prossjunkfiles.BarColor = System.Windows.Media.Brushes.YellowGreen;
            }

            else if (junkfilecount >= 700 && junkfilecount < 1200)
            {
                this.prossjunkfiles.Value = 69;
                this.prossjunkfiles.BarColor = System.Windows.Media.Brushes.Gold;
            }

            else if (junkfilecount >= 1200)
            {
                this.prossjunkfiles.Value = 87;
                this.prossjunkfiles.BarColor = System.Windows.Media.Brushes.Red;
            }

        }

        /// <summary>
        /// Process IE data
        /// </summary>
        public void ProssIEData()
        {
            // Zero is caught first, so the next band covers 1 to 1999; thresholds 2000, 4000, 7000
            // and 15000 split the rest, e.g. 5000 gives 58 in YellowGreen. A negative total
            // matches no branch.
            if (iedata == 0)
            {
                this.prossiedata.Value = 1;
                this.prossiedata.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (iedata >= 0 && iedata < 2000)
            {
                this.prossiedata.Value = 9;
                this.prossiedata.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (iedata >= 2000 && iedata < 4000)
            {
                this.prossiedata.Value = 21;
                this.prossiedata.BarColor = System.Windows.Media.Brushes.SpringGreen;
            }

            else if (iedata >= 4000 && iedata < 7000)
            {
                this.prossiedata.Value = 58;
                this.prossiedata.BarColor = System.Windows.Media.Brushes.YellowGreen;
            }

            else if (iedata >= 7000 && iedata < 15000)
            {
                this.prossiedata.Value = 73;
                this.prossiedata.BarColor = System.Windows.Media.Brushes.Gold;
            }

            else if (iedata >= 15000)
            {
                this.prossiedata.Value = 92;
                this.prossiedata.BarColor = System.Windows.Media.Brushes.Red;
            }

        }
        /// <summary>
        /// Process Browser DAta
        /// </summary>
        public void GetBrowserData()
        {
            // Same ladder shape as the IE method with wider thresholds of 2000, 8000, 15000 and
            // 30000, e.g. 9000 gives 43 in YellowGreen.
            if (browserdata == 0)
            {
                this.prossbrowserdata.Value = 1;
                this.prossbrowserdata.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (browserdata >= 0 && browserdata < 2000)
            {
                this.prossbrowserdata.Value = 6;
                this.prossbrowserdata.BarColor = System.Windows.Media.Brushes.Green;
            }
            else if (browserdata >= 2000 && browserdata < 8000)
            {
                this.prossbrowserdata.Value = 17;
                this.prossbrowserdata.BarColor = System.Windows.Media.Brushes.SpringGreen;
            }

            else if (browserdata >= 8000 && browserdata < 15000)
            {
                this.prossbrowserdata.Value = 43;
                this.prossbrowserdata.BarColor = System.Windows.Media.Brushes.YellowGreen;
            }

            else if (browserdata >= 15000 && browserdata < 30000)
            {
                this.prossbrowserdata.Value = 65;
                this.prossbrowserdata.BarColor = System.Windows.Media.Brushes.Gold;
            }

            else if (browserdata >= 30000)
            {
                this.prossbrowserdata.Value = 84;
                this.prossbrowserdata.BarColor = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// Proces Sucure Data
        /// </summary>
        public void ProcessSecure()
        {

            // Any exception from the disk queries or the control updates is swallowed, so the
            // gauge and label keep their prior content.
            try
            {
                double totaldisk = GetHardSize();
                double freedisk = GetHardFreeSize();
                // Both sizes are whole gigabytes, so 120 free of 465 total gives about 25.8; the
                // colour stays green whatever the ratio.
                this.prosspcsecure.Value      = (freedisk / totaldisk) * 100;
                this.prosspcsecure.BarColor = System.Windows.Media.Brushes.Green;

                // Because the sizes are truncated to whole gigabytes, the label reads like "120 GB
                // Hard Disk free out of 465 GB."
                lblpcsecure.Content         = freedisk.ToString() + " GB Hard Disk free out of " + totaldisk + " GB.";
                lblpcsecure.Foreground      = System.Windows.Media.Brushes.Green;
              
            }
            catch
            { 
              
            }
        }

        /// <summary>
        /// Adds TotalSize over every drive that reports IsReady, so drives not ready are left out
        /// of the sum.
        /// </summary>
        public static double GetHardSize()
        {
            System.IO.DriveInfo[] dr = System.IO.DriveInfo.GetDrives();
            long size = 0;
            // An exception partway through ends the loop, and the sum reached so far is still
            // returned.
            try
            {
                foreach (System.IO.DriveInfo hd in dr)
                {
                    if (hd.IsReady)
                    {
                        size += hd.TotalSize;
                    }
                }
            }
            catch
            {
            }
            // The long sum is divided by 1073741824 in integer arithmetic, so it is truncated to
            // whole gigabytes before widening to double; 500,107,862,016 bytes gives 465, and
            // anything under one gigabyte gives 0.
            return (size / (1024 * 1024 * 1024));
        }

        /// <summary>
        /// Mirrors GetHardSize but adds TotalFreeSpace, which counts all free space on a drive
        /// without regard to per-user quotas.
        /// </summary>
        public static double GetHardFreeSize()
        {
            System.IO.DriveInfo[] dr = System.IO.DriveInfo.GetDrives();
            long size = 0;
            try
            {
                foreach (System.IO.DriveInfo hd in dr)
                {
                    if (hd.IsReady)
                    {
                        size += hd.TotalFreeSpace;
                    }
                }
            }
            catch
            {
            }
            return (size / (1024 * 1024 * 1024));
        }
        #endregion


        /// <summary>
        /// A press anywhere on the grid recounts everything through a new Cleaner and redraws all
        /// five gauges in the same order as the constructor.
        /// </summary>
        private void maingrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            FillProcess();
            ProcessRecyclebin();
            FillProcessJunkFiles();
            ProssIEData();
            GetBrowserData();
            ProcessSecure();

        }

        private void maingrid_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
