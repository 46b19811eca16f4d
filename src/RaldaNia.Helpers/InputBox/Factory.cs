namespace RaldaNia.Helpers.InputBox
{
    public class Factory : IFactory
    {
        /// <summary>
        /// Shared instance; the private constructor means this is the only one.
        /// </summary>
        static public IFactory I = new Factory();

        private Factory()
        {
        }

        /// <summary>
        /// Create a new IInputBoxProvider Object.
        /// </summary>
        /// <returns>An initialized IInputBoxProvider object ready to display an InputBox.</returns>
        IInputBoxProvider IFactory.New_InputBoxProvider()
        {
            return new InputBoxProvider();
        }
    }
}
