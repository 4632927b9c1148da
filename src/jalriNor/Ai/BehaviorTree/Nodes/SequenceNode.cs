/*
 * Sequence group that runs its children in order, with LastRunningNode as the shared cursor.
 * SequenceTicker advances the cursor after each child's coroutine ends, so an interrupted run
 * keeps pointing at the unfinished child, and SequenceEvaluater checks only that child. Transition
 * runs the current child's transition and clears the cursor, so the next Tick restarts from child
 * 0.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public class SequenceNode<TInput> : AbsGroupNode<TInput>{
        public SequenceNode():base(){}
        public SequenceNode(params AbsNode<TInput>[] children):base(children){
        }
        public SequenceNode(List<AbsNode<TInput>> children):base(children){}

        protected override void Init(){
            Evaluater = new SequenceEvaluater<TInput>();
            Ticker = new SequenceTicker<TInput>();
        }
    }

    public class SequenceEvaluater<TInput>:AbsEvaluater<TInput>{
        public SequenceEvaluater(){}

        public override bool Evaluate(TInput input){
            SequenceNode<TInput> node = Node as SequenceNode<TInput>;
            
            // A cleared cursor means the first child is tested; for example, LastRunningNode 1
            // tests only the second child.
            int index = node.LastRunningNode == AbsGroupNode<TInput>.INVALID_NODE ? 0 : node.LastRunningNode;
            
            
            if(node.IsValid(index)){
                AbsNode<TInput> child = node.GetChild(index);
                if(child.Evaluate(input)){
                    return true;
                }
                return false;
            }

            return false;
        }
    }
    public class SequenceTicker<TInput> : AbsTicker<TInput>{
        public SequenceTicker(){}
        /// <summary>
        /// Children are ticked without being evaluated. With two children the cursor goes 0, 1,
        /// then 2, which ends the loop, and it is reset to INVALID_NODE.
        /// </summary>
        public override IEnumerator Tick(TInput input){
            SequenceNode<TInput> node = Node as SequenceNode<TInput>;
            if(node.LastRunningNode == AbsGroupNode<TInput>.INVALID_NODE){
                 node.LastRunningNode = 0;
            }
            while(node.LastRunningNode < node.Children.Count){
                AbsNode<TInput> child = node.GetChild(node.LastRunningNode);
                IEnumerator coroutine=child.Tick(input);
                while(coroutine.MoveNext()){
                    yield return coroutine.Current;
                }
                // The cursor moves only after the child's coroutine has finished, so if a run is
                // stopped during a child's waits, the next Tick starts that child again from the
                // beginning.
                node.LastRunningNode ++;
            }
            
            node.LastRunningNode = AbsGroupNode<TInput>.INVALID_NODE;
        }
        public override IEnumerator Transition(TInput input){
            SequenceNode<TInput> node = Node as SequenceNode<TInput>;
            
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
