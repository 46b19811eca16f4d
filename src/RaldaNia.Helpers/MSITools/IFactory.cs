/*
 * Declares a factory that creates a Windows Installer tool box.
 */
namespace RaldaNia.Helpers.MSITools
{
    public interface IFactory
    {
        IMSIToolBox New_MSIToolbox();
    }
}
