/*
 * Declares a public class in the chess namespace with no members.
 */
namespace IxreVik.Game.Chess
{
    public class EngineConfigItem
    {
    }
}
