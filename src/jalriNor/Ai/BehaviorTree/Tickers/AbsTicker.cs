/*
 * Base for a node's two coroutines, Tick and Transition, which the nodes step through with
 * MoveNext; Node is set by the AbsNode.Ticker setter.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree.Tickers
{
    public abstract class AbsTicker<TInput>{
        AbsNode<TInput> node;
        protected AbsTicker(){

        }
        public AbsNode<TInput> Node{
            get => node;
            set => node = value;
        }
        

        public abstract IEnumerator Tick(TInput input);
        public abstract IEnumerator Transition(TInput input);
    }
}
