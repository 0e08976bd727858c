/*
 * Round-trip test of ModifyRegistry under the current user's SOFTWARE\WpfApplication1 key.
 */
using System;
using Microsoft.Win32;
using Registrys;
using Xunit;

namespace WpfApplication1.Tests
{
    public class ModifyRegistryTests
    {
        [Fact]
        public void ValueWrittenIsReadBackAndNameNeverWrittenReadsNull()
        {
            ModifyRegistry obj = new ModifyRegistry();
            // A fresh GUID name is absent before the write, so Read must first give null.
            string name = "Test" + Guid.NewGuid().ToString("N");
            Assert.Null(obj.Read(name));
            try
            {
                obj.Write(name, "T");
                Assert.Equal("T", obj.Read(name));
            }
            finally
            {
                // The key is reopened writable; false stops DeleteValue from throwing if the value
                // was never written.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\WpfApplication1", true))
                {
                    key?.DeleteValue(name, false);
                }
            }
        }
    }
}
