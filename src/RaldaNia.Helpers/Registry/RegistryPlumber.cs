/*
 * Implements registry reads and writes under a caller-supplied root key and wraps each opened or
 * created sub key in using, so it is closed even when a call throws. Read, delete-value and
 * sub-key listing open the key through OpenKey, which turns a missing key into IOException. The
 * write paths use CreateSubKey instead, so writing creates any missing key rather than failing.
 * DoesKeyExist is the only member that reports a missing key as false instead of throwing.
 */
using System.Collections;
using System.IO;
using Microsoft.Win32;

namespace RaldaNia.Helpers.Registry
{
    /// <summary>
    /// IRegistryPlumber over Microsoft.Win32.RegistryKey. Every key it opens is closed again
    /// before the call returns.
    /// </summary>
    internal class RegistryPlumber : IRegistryPlumber
    {
        /// <summary>
        /// A missing key throws IOException, as a missing value does in ReadKeyValue.
        /// </summary>
        private static RegistryKey OpenKey(RegistryKey root, string key, bool writable)
        {
            // OpenSubKey returns null for a missing key, which this turns into IOException.
            RegistryKey subKey = root.OpenSubKey(key, writable);
            if (subKey == null)
            {
                throw new IOException("Registry key not found: " + key);
            }
            return subKey;
        }

        #region IRegistryPlumber Members

        Hashtable IRegistryPlumber.ReadKeyValues(RegistryKey root, string key, RegistryValueKind kind)
        {
            Hashtable values = new Hashtable();
            using (RegistryKey subKey = OpenKey(root, key, false))
            {
                foreach (string name in subKey.GetValueNames())
                {
                    // Values of any other kind are skipped, so a key holding only strings gives an
                    // empty table when kind is DWord.
                    if (subKey.GetValueKind(name) == kind)
                    {
                        // By default GetValue expands environment-variable references in
                        // ExpandString values.
                        values[name] = subKey.GetValue(name);
                    }
                }
            }
            return values;
        }

        object IRegistryPlumber.ReadKeyValue(RegistryKey root, string key, string valueName, RegistryValueKind kind)
        {
            using (RegistryKey subKey = OpenKey(root, key, false))
            {
                // GetValue gives null for a missing value (Windows and Mono alike).
                object value = subKey.GetValue(valueName);
                // kind is not checked here; the value comes back in whatever type the registry
                // stores.
                if (value == null)
                {
                    throw new IOException("Registry value not found: " + key + "\\" + valueName);
                }
                return value;
            }
        }

        void IRegistryPlumber.WriteKeyValue(RegistryKey root, string key, string valueName, object value, RegistryValueKind kind)
        {
            // CreateSubKey opens the key writable when it exists and creates it when it does not.
            using (RegistryKey subKey = root.CreateSubKey(key))
            {
                subKey.SetValue(valueName, value, kind);
            }
        }

        void IRegistryPlumber.WriteKeyValues(RegistryKey root, string key, Hashtable values, RegistryValueKind kind)
        {
            using (RegistryKey subKey = root.CreateSubKey(key))
            {
                foreach (DictionaryEntry entry in values)
                {
                    // Each table key must be a string or the cast throws InvalidCastException;
                    // every entry is written with the same kind.
                    subKey.SetValue((string)entry.Key, entry.Value, kind);
                }
            }
        }

        void IRegistryPlumber.DeleteKeyValue(RegistryKey root, string key, string valueName)
        {
            using (RegistryKey subKey = OpenKey(root, key, true))
            {
                // Passing false makes an already missing value no error, though a missing key
                // still throws through OpenKey.
                subKey.DeleteValue(valueName, false);
            }
        }

        bool IRegistryPlumber.DoesKeyExist(RegistryKey root, string key)
        {
            // The key is opened read-only only to test for it; disposing a null key in using is
            // skipped.
            using (RegistryKey subKey = root.OpenSubKey(key))
            {
                return subKey != null;
            }
        }

        void IRegistryPlumber.DeleteKey(RegistryKey root, string key)
        {
            // Removes the key with all its sub keys; a missing key makes DeleteSubKeyTree throw
            // ArgumentException.
            root.DeleteSubKeyTree(key);
        }

        string[] IRegistryPlumber.GetSubKeyNames(RegistryKey root, string key)
        {
            using (RegistryKey subKey = OpenKey(root, key, false))
            {
                return subKey.GetSubKeyNames();
            }
        }

        void IRegistryPlumber.CreateKey(RegistryKey root, string key)
        {
            // The created or opened key is closed at once, since only its existence is needed.
            root.CreateSubKey(key).Close();
        }

        #endregion
    }
}
