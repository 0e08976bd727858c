using Microsoft.Win32;

namespace Registrys
{
    /// <summary>
    /// The program's values, under one key of the current user.
    /// </summary>
    public class ModifyRegistry
    {
        const string SubKey = @"SOFTWARE\WpfApplication1";

        /// <summary>
        /// The value as a string, or null when it is not there.
        /// </summary>
        public string Read(string KeyName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SubKey))
            {
                return key?.GetValue(KeyName)?.ToString();
            }
        }

        public void Write(string KeyName, string Value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKey))
            {
                key.SetValue(KeyName, Value);
            }
        }
    }
}
