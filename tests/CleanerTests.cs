/*
 * xUnit tests of Cleaner: the temp count grows by the files a test adds, subfolders included, and
 * readings that can't be taken come out as 0.
 */
using System;
using System.IO;
using WpfApplication1.QuanoRa;
using Xunit;

namespace WpfApplication1.Tests
{
    public class CleanerTests
    {
        [Fact]
        public void FilesPutInTheTempFolderAreCounted()
        {
            Cleaner clean = new Cleaner();
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // before is read while the new folder does not yet exist, so three new files, one of
            // them in sub, should raise the count by exactly 3.
            int before = clean.TempCount();
            try
            {
                Directory.CreateDirectory(Path.Combine(folder, "sub"));
                File.WriteAllText(Path.Combine(folder, "a.tmp"), "");
                File.WriteAllText(Path.Combine(folder, "b.tmp"), "");
                File.WriteAllText(Path.Combine(folder, "sub", "c.tmp"), "");
                Assert.Equal(before + 3, clean.TempCount());
            }
            finally
            {
                // The recursive delete removes sub and all three files whether or not the
                // assertion passed.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WhatIsNotThereCountsZero()
        {
            Cleaner clean = new Cleaner();
            // Under Mono the Cookies folder is "" and shell32 is missing.
            Assert.Equal(0, clean.IeCookiesCount());
            Assert.Equal(0, clean.RecyclebinCount());
        }
    }
}
