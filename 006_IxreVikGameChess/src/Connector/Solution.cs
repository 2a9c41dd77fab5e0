/*
 * Empty class that App passes to both solution hooks of IInjection2.
 */
namespace IxreVik.Game.Chess.Connector
{
    public class Solution
    {
    }
}
