/*
 * Holds a cycle-match count, an engine configuration list and a starting FEN position.
 */
using System.Collections.Generic;

namespace IxreVik.Game.Chess
{
    public class SimulateGameSetting
    {
        public int CycleMatchTimes { get; set; }
        public List<EngineConfigItem> Engines { get; set; }
        public string StartFen { get; set; }
    }
}
