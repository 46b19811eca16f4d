/*
 * Three uint constants naming the kinds of form a print form record reports; user forms are zero.
 */
namespace RaldaNia.Helpers.Printing
{
    /// <summary>
    /// Values of FORM_INFO_1W.Flags.
    /// </summary>
    public class FormFlags
    {
        public const uint FORM_USER = 0;
        public const uint FORM_BUILTIN = 1;
        public const uint FORM_PRINTER = 2;
    }
}
