/*
 * A single-child group that keeps evaluating and ticking its child until CurrentLoopCount reaches
 * LoopCount. LoopEvaluater and LoopTicker share that counter through the node. The ticker raises
 * it after each pass and clears it when it finishes or on Transition, and the evaluater refuses
 * once no passes remain.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// Runs its single child LoopCount times per tick; with LOOP_INFINITE it ticks the child without
    /// end.
    /// </summary>
    public class LoopNode<TInput> : AbsGroupNode<TInput>{
        public const int LOOP_INFINITE = -1;
        /// <summary>
        /// Defaults to 0, which makes NeedLoop false from the start: until LoopCount is set, the
        /// node never evaluates true and Tick ticks no child.
        /// </summary>
        protected int loopCount;
        protected int currentLoopCount;

        public LoopNode():base(){}
        public LoopNode(params AbsNode<TInput>[] children):base(children){
        }
        public LoopNode(List<AbsNode<TInput>> children):base(children){}

        public int LoopCount{
            get => loopCount;
            set => loopCount = value;
        }
        public int CurrentLoopCount{
            get => currentLoopCount;
            set => currentLoopCount = value;
        }

        /// <summary>
        /// Because the limit is set only here, CheckMax throws BehaviorTreeException when a list
        /// constructor passed more than one child.
        /// </summary>
        protected override void Init(){
            MaxChildCount = 1;
            Evaluater = new LoopEvaluater<TInput>();
            Ticker = new LoopTicker<TInput>();
            CheckMax();
        }

        public bool IsInfinite(){
            return loopCount == LOOP_INFINITE;
        }
        /// <summary>
        /// With LoopCount 3 this is true while CurrentLoopCount is 0, 1 or 2; with -1 it is true
        /// for any count.
        /// </summary>
        public bool NeedLoop(){
            if(IsInfinite() || currentLoopCount < loopCount){
                return true;
            }
            return false;
        }
    }

    public class LoopEvaluater<TInput>:AbsEvaluater<TInput>{
        public LoopEvaluater(){
        }
        

        /// <summary>
        /// Returns false when no passes remain or there is no child; otherwise it returns the
        /// child's own result.
        /// </summary>
        public override bool Evaluate(TInput input){
            LoopNode<TInput> node = Node as LoopNode<TInput>;
            bool evaluate = false;
            if(node.NeedLoop() && node.IsValid(0)){
                evaluate = node.Children[0].Evaluate(input);
            }
            return evaluate; 
        }
    }
    public class LoopTicker<TInput> : AbsTicker<TInput>{
        public LoopTicker(){}
        public override IEnumerator Tick(TInput input){
            LoopNode<TInput> node = Node as LoopNode<TInput>;
            // With LoopCount set to -1 this loop never ends; with 3 the child ticks three times,
            // then the count resets.
            while(node.NeedLoop()){
                for(int i = 0; i < node.Children.Count; ++i){
                    AbsNode<TInput> child = node.GetChild(i);
                    IEnumerator coroutine=child.Tick(input);
                    while(coroutine.MoveNext()){
                        yield return coroutine.Current;
                    }
                }
                node.CurrentLoopCount ++;
            }
            node.CurrentLoopCount = 0; 
        }
        /// <summary>
        /// Resets the counter so that a Tick cut short leaves no stale count and the next Tick
        /// starts again at pass 0.
        /// </summary>
        public override IEnumerator Transition(TInput input){
            LoopNode<TInput> node = Node as LoopNode<TInput>;
            AbsNode<TInput> child = node.GetChild(0);
            if(child != null){
                IEnumerator coroutine=child.Transition(input);
                while(coroutine.MoveNext()){
                    yield return coroutine.Current;
                }
            }
            node.CurrentLoopCount = 0; 
        }
    }
}
