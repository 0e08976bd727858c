using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WpfApplication1.QuanoRa
{
    /// <summary>
    /// Counts the junk items that the dashboard's gauges are drawn from. A folder that is missing or
    /// can't be read counts 0.
    /// </summary>
    public class Cleaner
    {
        // SHQUERYRBINFO: cbSize, i64Size, i64NumItems; byte-packed (20 bytes) in a 32-bit process,
        // naturally aligned (24 bytes) in a 64-bit one.
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        static extern int SHQueryRecycleBin(string pszRootPath, [In, Out] byte[] pSHQueryRBInfo);

        static readonly string ChromeDefault = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Google\Chrome\User Data\Default");

        public int RecyclebinCount()
        {
            byte[] info = new byte[IntPtr.Size == 8 ? 24 : 20];
            BitConverter.GetBytes(info.Length).CopyTo(info, 0);
            try
            {
                // A null root path asks for the Recycle Bins of all drives.
                if (SHQueryRecycleBin(null, info) != 0)
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
            return (int)BitConverter.ToInt64(info, info.Length - 8);
        }

        public int TempCount()
        {
            return CountFiles(Path.GetTempPath());
        }

        public int DownloadItems()
        {
            return CountFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"));
        }

        public int IeCacheCount()
        {
            return CountFiles(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
        }

        public int IeCookiesCount()
        {
            return CountFiles(Environment.GetFolderPath(Environment.SpecialFolder.Cookies));
        }

        public int IeHistry()
        {
            return CountFiles(Environment.GetFolderPath(Environment.SpecialFolder.History));
        }

        public int CacheCount()
        {
            return CountFiles(Path.Combine(ChromeDefault, "Cache"));
        }

        public int SessionCount()
        {
            return CountFiles(Path.Combine(ChromeDefault, "Sessions"));
        }

        public int HistoryCount()
        {
            return CountFiles(ChromeDefault, "History*", false);
        }

        /// <summary>
        /// The files in folder whose names match pattern, and with subfolders those under it too; a
        /// subfolder that can't be read is skipped.
        /// </summary>
        static int CountFiles(string folder, string pattern = "*", bool subfolders = true)
        {
            int count = 0;
            try
            {
                if (!Directory.Exists(folder))
                {
                    return 0;
                }
                count = Directory.GetFiles(folder, pattern).Length;
                if (subfolders)
                {
                    foreach (string sub in Directory.GetDirectories(folder))
                    {
                        count += CountFiles(sub, pattern);
                    }
                }
            }
            catch
            {
            }
            return count;
        }
    }
}
