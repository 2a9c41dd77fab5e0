/*
 * Lists two game variants, each with a Description display label.
 */
using System.ComponentModel;

namespace IxreVik.Game.Chess.Connector
{
    public enum ChessGameType
    {
        [Description("象棋")]
        XiangQi,
        
        [Description("揭棋")]
        JieQi
    }
}
