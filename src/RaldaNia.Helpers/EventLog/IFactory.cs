/*
 * Declares a factory that creates an event logger.
 */
namespace RaldaNia.Helpers.EventLog {

    public interface IFactory {

        IEventLogger New_EventLogger();
    }
}
