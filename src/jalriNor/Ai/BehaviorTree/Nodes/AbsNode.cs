/*
 * Base of every tree node. It holds a parent link, an evaluater, a ticker whose coroutines run the
 * node, and a weight. The Evaluater and Ticker setters write a back-reference into the object they
 * receive, which is how evaluaters and tickers reach their node's children and counters.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;
using jalriNor.Cs;
using jalriNor.Devs;

namespace jalriNor.Ai.BehaviorTree.Nodes {
    public abstract class AbsNode<TInput> {
        protected AbsNode<TInput> parent;
        protected AbsEvaluater<TInput> evaluater;
        protected AbsTicker<TInput> ticker;
        /// <summary>
        /// RandomSelectorNode reads this as the node's share of its random pick; a weight of 0
        /// never gets picked.
        /// </summary>
        protected float weight = 0.1f;
        protected AbsNode(){
            
        }
        public AbsNode<TInput> Parent{
            get => parent;
            set => parent = value;
        }
        public AbsEvaluater<TInput> Evaluater{
            get => evaluater;
            // The value must not be null, because its Node is set right away.
            set{
                evaluater = value;
                evaluater.Node = this;
            }
        }
        public AbsTicker<TInput> Ticker {
            get => ticker;
            set {
                ticker = value;
                ticker.Node = this;
            }
        }
        public float Weight {
            get => weight;
            set => weight = value;
        }

        public virtual bool Evaluate(TInput input){
            if(evaluater != null){
                return evaluater.Evaluate(input);
            }
            Logger.D("Evaluate null");
            return false;
        }
        public virtual bool EvaluateNode(TInput input, out AbsNode<TInput> node){
            if(evaluater != null){
                if(evaluater.Evaluate(input) == true){
                    node = this;
                    return true;
                }
            }
            node = null;
            return false;
        }

        /// <summary>
        /// Yields one null when there is no ticker. Otherwise every value the ticker yields is
        /// passed up unchanged, so a Unity coroutine at the top of the tree sees each wait.
        /// </summary>
        public virtual IEnumerator Tick(TInput input){
            if(ticker == null){
                yield  return null;
            }else{
                IEnumerator coroutine = ticker.Tick(input);
                while(coroutine.MoveNext()){
                    yield return coroutine.Current;
                }
            }
        }
        public virtual IEnumerator Transition(TInput input){
            if(ticker == null){
                yield  return null;
            }else{
                IEnumerator coroutine = ticker.Transition(input);
                while(coroutine.MoveNext()){
                    yield return coroutine.Current;
                }
            }
        }
        protected virtual void Init(){}
    }
}
