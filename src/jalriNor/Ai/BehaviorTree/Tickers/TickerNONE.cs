/*
 * Ticker whose Tick and Transition each yield one null and end, which pauses a Unity coroutine for
 * one frame.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree.Tickers {
    public class TickerNONE<TInput> : AbsTicker<TInput> {
        public TickerNONE() {
        }


        public override IEnumerator Tick(TInput input) {
            yield return null;
        }

        public override IEnumerator Transition(TInput input) {
            yield return null;
        }
    }
}
