/*
 * Finds plugin functions by loading each DLL in a directory and creating every public,
 * non-abstract class that implements IPrinterUtilityFn. Each instance is initialized with the
 * shared printer connection, and the results are returned sorted by DisplayOrderRank. Errors are
 * swallowed: an unreadable directory gives an empty array, and a failing DLL is skipped.
 */
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility
{
    internal class PrinterUtilityFnCollector : IPrinterUtilityFnCollector
    {
        IPrinterUtilityFn[] IPrinterUtilityFnCollector.GetPrinterUtilityFns(string searchDir, IPrinterConnection printerConnection)
        {
            string[] dllList;
            try
            {
                // Only the directory's top level is searched, not subdirectories.
                dllList = Directory.GetFiles(searchDir, "*.dll");
            }
            catch
            {
                return new IPrinterUtilityFn[0];
            }
            var printerUtilityFns = new List<IPrinterUtilityFn>();
            foreach (var dll in dllList)
            {
                try
                {
                    var dllAssembly = Assembly.LoadFrom(dll);
                    foreach (var assemblyType in dllAssembly.GetTypes())
                    {
                        if (assemblyType.IsClass && !assemblyType.IsAbstract && !assemblyType.IsNotPublic)
                        {
                            var typeInterfaces = new List<Type>(assemblyType.GetInterfaces());
                            // GetInterfaces includes inherited interfaces, so subclasses of
                            // implementers also match.
                            if (typeInterfaces.Contains(typeof(IPrinterUtilityFn)))
                            {
                                // This needs a parameterless constructor. A throw here skips the
                                // DLL's remaining types but keeps instances already added.
                                var printerUtilityFn = (IPrinterUtilityFn)Activator.CreateInstance(assemblyType);
                                printerUtilityFn.Initialize(printerConnection);
                                printerUtilityFns.Add(printerUtilityFn);
                            }
                        }
                    }
                }
                catch
                {
                    // Don't throw the exception as the user might still want to use other functions
                }
            }

            // Lower ranks come first. List.Sort is unstable, so the order of equal ranks is not
            // guaranteed.
            printerUtilityFns.Sort((x, y) => x.DisplayOrderRank.CompareTo(y.DisplayOrderRank));
            return printerUtilityFns.ToArray();
        }
    }
}
