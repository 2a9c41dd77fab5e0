/*
 * Implements IInjection2 with four hooks, taking either a Config or a Solution, whose bodies are
 * all empty, so each call returns at once without any effect.
 */
using IxreVik.Game.Chess.Connector;

namespace IxreVik.Game.Chess
{
    public class DefaultInjection2 : IInjection2
    {
        public void AfterInjectionLoaded(Config config)
        {

        }

        public void EngineInterval(Config config)
        {
           
        }

        public void BeforeSolutionInitialized(Solution solution)
        {
            
        }

        public void AfterSolutionInitialized(Solution solution)
        {
           
        }
    }

}
