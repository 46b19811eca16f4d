namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// Display variant of the union; it overlays the printer fields at the same offset.
    /// </summary>
    public struct Anonymous_1b5f787e_41ca_472c_8595_3484490ffe0c {
        public POINTL dmPosition;
        public uint dmDisplayOrientation;
        public uint dmDisplayFixedOutput;
    }
}
