using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;
using UnityEngine;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// Picks one child at random, weighted by Weight, instead of trying them in order.
    /// </summary>
    public class RandomSelectorNode<TInput> : SelectorNode<TInput>{

        public RandomSelectorNode():base(){}
        public RandomSelectorNode(params AbsNode<TInput>[] children):base(children){
        }
        public RandomSelectorNode(List<AbsNode<TInput>> children):base(children){}

        protected override void Init(){
            Evaluater = new RandomSelectorEvaluater<TInput>();
            Ticker = new SelectorTicker<TInput>();
        }

        /// <summary>
        /// Builds running totals; weights 1, 2, 1 give a map of 1, 3, 4 and a random value from 0
        /// to 4.
        /// </summary>
        public int RandomNode(){
            int index = 0;
            float sum = 0f;
            var map=new float[ChildrenCount];


            for(int i =0; i< ChildrenCount; ++i){
                AbsNode<TInput> child = GetChild(i);
                sum += child.Weight;
                map[index] = child.Weight;
                if(index > 0){
                    map[index] += map[index - 1];
                }
                index ++;
            }

            // Random.Range with floats can return its upper bound, and then the last slot with a
            // weight matches.
            float randomWeight=Random.Range(0,sum);
            return MapWeight(randomWeight,map);
        }
        protected int MapWeight(float randomWeight,float[] weightMap){
            for(int i = 0; i < weightMap.Length; ++i){
                if(weightMap[i] >= randomWeight && weightMap[i] > 0){
                    return i;
                }
            }
            // -1 comes back when there are no children or every weight is zero.
            return -1;
        }
    }
    public class RandomSelectorEvaluater<TInput>:AbsEvaluater<TInput>{
        public RandomSelectorEvaluater(){}
        public override bool Evaluate(TInput input){
            RandomSelectorNode<TInput> node = Node as RandomSelectorNode<TInput>;
            node.CurrentSelectNode = node.RandomNode();
            // Only the chosen child is tried; if it fails, or none is chosen, the node fails without
            // trying the others.
            return node.IsValid(node.CurrentSelectNode) && node.Children[node.CurrentSelectNode].Evaluate(input);
        }
    }
}
