/*
 * Leaf node built from an evaluater and a ticker; the shorter constructors fill in EvaluaterTRUE
 * or TickerNONE for the one left out.
 */
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes {
    public class ActionNode<TInput> : AbsNode<TInput>{
        public ActionNode():this(new EvaluaterTRUE<TInput>(),new TickerNONE<TInput>()) {
        }
        public ActionNode(AbsEvaluater<TInput> evaluater):this(evaluater,new TickerNONE<TInput>()){
        }
        public ActionNode(AbsTicker<TInput> ticker):this(new EvaluaterTRUE<TInput>(),ticker){
        }
        /// <summary>
        /// Both are assigned through the properties so that each gets its Node back-reference.
        /// </summary>
        public ActionNode(AbsEvaluater<TInput> evaluater,AbsTicker<TInput> ticker) {
            Evaluater = evaluater;
            Ticker = ticker;
        }
    }   
}
