using IxreVik.Game.Chess.Connector;

namespace IxreVik.Game.Chess
{
    /// <summary>
    /// The plug-in hooks, called by App in this order: AfterInjectionLoaded,
    /// BeforeSolutionInitialized, AfterSolutionInitialized, then EngineInterval on each tick.
    /// </summary>
    public interface IInjection2
    {
        void AfterInjectionLoaded(Config config);

        void EngineInterval(Config config);

        void BeforeSolutionInitialized(Solution solution);

        void AfterSolutionInitialized(Solution solution);
    }
}
