namespace RaldaNia.PrinterUtility.PrinterUtilityFn.PrinterCommands
{
    /// <summary>
    /// Makes the "document package" a query is sent in, for the emulations that
    /// PrinterEmulationEnumMapper.CanPack admits.
    /// </summary>
    public static class DocPackage
    {
        /// <summary>
        /// Returns the package of one document that holds the given command. The code names no
        /// frame around a package, so it is the command bytes as they are.
        /// </summary>
        public static byte[] MakeDocPack(byte[] data)
        {
            return data;
        }
    }
}
