/*
 * Selector group. SelectorEvaluater finds the first child that evaluates true and records its
 * index in CurrentSelectNode, while SelectorTicker runs the child at LastRunningNode and then
 * clears it. These are separate fields, so the ticker acts only on what LastRunningNode holds at
 * that moment.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes {
    public class SelectorNode<TInput> : AbsGroupNode<TInput> {
        
        /// <summary>
        /// Starts at INVALID_NODE and is overwritten on every evaluation.
        /// </summary>
        protected int currentSelectNode = INVALID_NODE;
        public SelectorNode(){}
        public SelectorNode(params AbsNode<TInput>[] children):base(children){
        }
        public SelectorNode(List<AbsNode<TInput>> children):base(children){}

        protected override void Init(){
            Evaluater = new SelectorEvaluater<TInput>();
            Ticker = new SelectorTicker<TInput>();
        }

        public int CurrentSelectNode{
            get => currentSelectNode;
            set => currentSelectNode = value;
        }
    }
    public class SelectorEvaluater<TInput>:AbsEvaluater<TInput>{
        public SelectorEvaluater(){
        }
        
        /// <summary>
        /// Example: children that evaluate false, then true leave CurrentSelectNode at 1 and return
        /// true. If no child passes, it ends at ChildrenCount, one past the last index, and the
        /// result is false.
        /// </summary>
        public override bool Evaluate(TInput input){
            SelectorNode<TInput> node = Node as SelectorNode<TInput>;
            node.CurrentSelectNode = 0;
            for(int i = 0; i < node.ChildrenCount; ++i){
                AbsNode<TInput> current = node.GetChild(i);
                if(current.Evaluate(input)){
                    return true;
                }
                node.CurrentSelectNode ++;
            }
            return false; 
        }
    }

    public class SelectorTicker<TInput> : AbsTicker<TInput>{
        public SelectorTicker(){}

        /// <summary>
        /// When LastRunningNode is INVALID_NODE or out of range, this yields nothing and ends at
        /// once.
        /// </summary>
        public override IEnumerator Tick(TInput input){
            SelectorNode<TInput> node = Node as SelectorNode<TInput>;
            if(node.IsValid(node.LastRunningNode)){
                AbsNode<TInput> child = node.GetChild(node.LastRunningNode);
                IEnumerator coroutine=child.Tick(input);
                while(coroutine.MoveNext()){
                    yield return coroutine.Current;
                }
                node.LastRunningNode = AbsGroupNode<TInput>.INVALID_NODE;
            }
        }
        /// <summary>
        /// Clears LastRunningNode even when no child ran, so a later Tick does nothing until the
        /// index is set again.
        /// </summary>
        public override IEnumerator Transition(TInput input){
            SelectorNode<TInput> node = Node as SelectorNode<TInput>;
            if(node.IsValid(node.LastRunningNode)){
                AbsNode<TInput> child = node.GetChild(node.LastRunningNode);
                IEnumerator coroutine=child.Transition(input);
                while(coroutine.MoveNext()){
                    yield return coroutine.Current;
                }
            }
            node.LastRunningNode = AbsGroupNode<TInput>.INVALID_NODE;
        }
    }
   
}
