namespace RaldaNia.Helpers.Process
{
    /// <summary>
    /// Factory class for implementation of Process class around a System.Diagonstics.Process instance.
    /// </summary>
    public class Factory : IFactory
    {
        /// <summary>
        /// Private constructor to suppress explicit instantiation.
        /// </summary>
        private Factory() { }

        #region IFactory Members

        /// <summary>
        /// Each call hands back a new ProcessStarter.
        /// </summary>
        IProcessStarter IFactory.New_ProcessStarter()
        {
            return new ProcessStarter();
        }

        #endregion

        /// <summary>
        /// The instance of the factory.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
