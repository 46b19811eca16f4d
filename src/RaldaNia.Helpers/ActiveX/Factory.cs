namespace RaldaNia.Helpers.ActiveX
{
    public class Factory : IFactory
    {
        /// <summary>
        /// Shared instance; the private constructor means callers reach the factory only through I.
        /// </summary>
        static public IFactory I = new Factory();

        private Factory()
        {
        }

        /// <summary>
        /// Create a new IActiveXControl Object that encapsulates the given ActiveX Control.
        /// </summary>
        /// <param name="progId">The program identifier for the ActiveX Control to use.</param>
        /// <returns>A new IActiveXControl Object encapsulating the ActiveX Control from the given program identifier.</returns>
        IActiveXControl IFactory.New_ActiveXControl(string progId)
        {
            // progId is passed straight to ActiveXControl; a new control wrapper is made on each
            // call.
            return new ActiveXControl(progId);
        }
    }
}
