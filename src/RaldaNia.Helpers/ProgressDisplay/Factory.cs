/*
 * Creates progress display windows through the single shared instance I, since the constructor is
 * private; one overload also passes an owner window.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.ProgressDisplay
{
    public class Factory : IFactory
    {
        static public IFactory I = new Factory();

        private Factory()
        {
        }

        IProgressDisplay IFactory.New_ProgressDisplay()
        {
            return new ProgressDisplayView();
        }

        IProgressDisplay IFactory.New_ProgressDisplay(IWin32Window owner)
        {
            return new ProgressDisplayView(owner);
        }
    }
}
