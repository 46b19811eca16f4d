namespace RaldaNia.Helpers.Registry {
    public interface IFactory {
        /// <summary>
        /// Each call hands back a new plumber instance.
        /// </summary>
        IRegistryPlumber New_RegistryPlumber();
    }
}
