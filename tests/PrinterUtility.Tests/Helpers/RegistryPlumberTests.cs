/*
 * Exercises the registry helper the way OPOS registration uses it. The test creates a device key,
 * writes its default and named values and points a logical name at it. It then reads them back and
 * deletes them. Each test instance works under its own GUID-named key in HKCU, and Dispose removes
 * that whole tree.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using RaldaNia.Helpers.Registry;
using Xunit;

namespace PrinterUtility.Tests.Helpers
{
    /// <summary>
    /// Works under a unique HKCU key (Mono: ~/.mono/registry), deleted afterwards.
    /// </summary>
    public class RegistryPlumberTests : IDisposable
    {
        readonly string root = @"Software\PrinterUtilityTests_Helpers_" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// The helper comes from the library's factory, the same way the program obtains it.
        /// </summary>
        readonly IRegistryPlumber plumber = Factory.I.New_RegistryPlumber();

        public void Dispose()
        {
            // false: no exception is thrown when the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree(root, false);
        }

        [Fact]
        public void WriteReadSubKeysDelete_AsOposRegistrationUsesThem()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            string device = root + @"\Device1";
            // The empty name addresses the key's default value.
            Hashtable values = new Hashtable { { "", "Service.Id" }, { "Version", "1.13" } };

            plumber.CreateKey(hkcu, device);
            plumber.WriteKeyValues(hkcu, device, values, RegistryValueKind.String);
            plumber.WriteKeyValue(hkcu, root, "Logical1", "Device1", RegistryValueKind.String);

            Hashtable read = plumber.ReadKeyValues(hkcu, device, RegistryValueKind.String);
            Assert.Equal("Service.Id", read[""]);
            Assert.Equal("1.13", read["Version"]);
            Assert.Equal("Device1", plumber.ReadKeyValue(hkcu, root, "Logical1", RegistryValueKind.String));
            // Names are lowered before the comparison, so the check holds whatever case the
            // registry gives back.
            Assert.Equal(new[] { "device1" }, plumber.GetSubKeyNames(hkcu, root).Select(n => n.ToLowerInvariant()));
            Assert.True(plumber.DoesKeyExist(hkcu, device));

            // A missing value must throw IOException: OPOSRegistryFn's AddLogicalName detects a free name so.
            plumber.DeleteKeyValue(hkcu, root, "Logical1");
            Assert.Throws<IOException>(() => plumber.ReadKeyValue(hkcu, root, "Logical1", RegistryValueKind.String));

            plumber.DeleteKey(hkcu, device);
            Assert.False(plumber.DoesKeyExist(hkcu, device));
        }
    }
}
