using System;
using Microsoft.Win32;

namespace Registry_Lib
{
    /// <summary>
    /// A program's settings under HKEY_CURRENT_USER\Software\company\product.
    /// </summary>
    public class RegLibrary
    {
        private RegistryKey _key;

        public RegLibrary(string company, string product)
        {
            _key = Registry.CurrentUser.CreateSubKey(@"Software\" + company + @"\" + product);
        }

        public int GetValueAsInt(string name, int defaultValue)
        {
            return Convert.ToInt32(_key.GetValue(name, defaultValue));
        }

        public bool GetValueAsBool(string name, bool defaultValue)
        {
            return Convert.ToBoolean(_key.GetValue(name, defaultValue));
        }

        /// <summary>"" when the value is absent.</summary>
        public string GetValueAsString(string name)
        {
            return GetValueAsString(name, string.Empty);
        }

        public string GetValueAsString(string name, string defaultValue)
        {
            return _key.GetValue(name, defaultValue).ToString();
        }

        /// <summary>Numbers are kept as numbers; anything else as its text.</summary>
        public void SetValue(string name, object value)
        {
            _key.SetValue(name, value);
        }

        /// <summary>Writes the values set so far to the registry.</summary>
        public void SaveKey()
        {
            _key.Flush();
        }
    }
}
