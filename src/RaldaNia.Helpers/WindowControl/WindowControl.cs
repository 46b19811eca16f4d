/*
 * An empty implementation of the window control interface, which has no members.
 */
namespace RaldaNia.Helpers.WindowControl
{
    internal class WindowControl : IWindowControl
    {
    }
}
