using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZedGraph;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// The members that AdvGraph (ZedGraph under another name) has beyond ZedGraph and that
    /// FormErrorCounterAnalysis sets: per symbol the hovered and clicked point (-1 for none) and the
    /// error-counter flag, per curve the time text of each point. ZedGraph draws none of them.
    /// </summary>
    public static class AdvGraphMembers
    {
        private class SymbolState
        {
            public int MouseMovePoint = -1;
            public int MouseClickPoint = -1;
            public bool IsForErrorCounterAnalysis;
        }

        private static readonly ConditionalWeakTable<Symbol, SymbolState> symbols = new ConditionalWeakTable<Symbol, SymbolState>();
        private static readonly ConditionalWeakTable<CurveItem, List<string>> times = new ConditionalWeakTable<CurveItem, List<string>>();

        extension(Symbol symbol)
        {
            public int MouseMovePoint
            {
                get { return symbols.GetOrCreateValue(symbol).MouseMovePoint; }
                set { symbols.GetOrCreateValue(symbol).MouseMovePoint = value; }
            }

            public int MouseClickPoint
            {
                get { return symbols.GetOrCreateValue(symbol).MouseClickPoint; }
                set { symbols.GetOrCreateValue(symbol).MouseClickPoint = value; }
            }

            public bool isForErrorCounterAnalysis
            {
                get { return symbols.GetOrCreateValue(symbol).IsForErrorCounterAnalysis; }
                set { symbols.GetOrCreateValue(symbol).IsForErrorCounterAnalysis = value; }
            }
        }

        extension(CurveItem curve)
        {
            public List<string> dataTimeList
            {
                get { return times.GetValue(curve, c => new List<string>()); }
            }
        }
    }
}
