/*
 * Offers the one shared factory I, which builds a new RegistryPlumber on each call.
 */
namespace RaldaNia.Helpers.Registry
{
    public class Factory : IFactory
    {
        public static IFactory I = new Factory();
        private Factory() { }

        #region IFactory Members

        IRegistryPlumber IFactory.New_RegistryPlumber()
        {
            return new RegistryPlumber();
        }

        #endregion
    }
}
