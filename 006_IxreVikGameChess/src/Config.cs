/*
 * Empty class that App passes to both IInjection2 hooks taking a Config.
 */
namespace IxreVik.Game.Chess
{
    public class Config
    {
    }
}
