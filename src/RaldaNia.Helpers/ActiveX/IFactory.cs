/*
 * Declares a factory that creates an ActiveX control wrapper from a ProgID.
 */
namespace RaldaNia.Helpers.ActiveX
{

    public interface IFactory {

        IActiveXControl New_ActiveXControl(string progId);
    }
}
