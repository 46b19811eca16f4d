using System.Collections;
using Microsoft.Win32;
namespace RaldaNia.Helpers.Registry {
    /// <summary>
    /// Reads and writes values under a sub key of a root key (e.g. Microsoft.Win32.Registry.LocalMachine).
    /// The value name "" is the key's default value.
    /// </summary>
    public interface IRegistryPlumber {
        /// <summary>
        /// Value name to value, for every value of the given kind. A missing key throws IOException.
        /// </summary>
        Hashtable ReadKeyValues(RegistryKey root, string key, RegistryValueKind kind);
        /// <summary>
        /// A missing key or value throws IOException.
        /// </summary>
        object ReadKeyValue(RegistryKey root, string key, string valueName, RegistryValueKind kind);
        /// <summary>
        /// Creates the key when it does not exist yet.
        /// </summary>
        void WriteKeyValue(RegistryKey root, string key, string valueName, object value, RegistryValueKind kind);
        void WriteKeyValues(RegistryKey root, string key, Hashtable values, RegistryValueKind kind);
        void DeleteKeyValue(RegistryKey root, string key, string valueName);
        bool DoesKeyExist(RegistryKey root, string key);
        /// <summary>
        /// Deletes the key with all its sub keys.
        /// </summary>
        void DeleteKey(RegistryKey root, string key);
        string[] GetSubKeyNames(RegistryKey root, string key);
        void CreateKey(RegistryKey root, string key);
    }
}
