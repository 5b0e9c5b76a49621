using System;
using Microsoft.Win32;

namespace PublicUntility
{
    /// <summary>
    /// Reads and writes values under one registry root, "CURRENT_USER" or "LOCAL_MACHINE".
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey rootKey;

        public RegistryKeys(string root)
        {
            rootKey = root == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// The stored value, or defaultValue when the key or the value is absent.
        /// </summary>
        public string GetRegVal(string keyPath, string name, string defaultValue)
        {
            try
            {
                using (RegistryKey key = rootKey.OpenSubKey(keyPath.Trim('\\')))
                {
                    object value = key == null ? null : key.GetValue(name);
                    return value == null ? defaultValue : value.ToString();
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public void SetRegVal(string keyPath, string name, string value)
        {
            using (RegistryKey key = rootKey.CreateSubKey(keyPath.Trim('\\')))
            {
                key.SetValue(name, value);
            }
        }

        public void CreateRegKey(string keyPath)
        {
            rootKey.CreateSubKey(keyPath.Trim('\\')).Close();
        }

        public void CloseRootKey()
        {
            rootKey.Close();
        }
    }
}
