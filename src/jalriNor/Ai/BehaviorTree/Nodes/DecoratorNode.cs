/*
 * Group node limited to one child, whose evaluation becomes its own.
 */
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public class DecoratorNode<TInput> : AbsGroupNode<TInput>{
        public DecoratorNode():base(){}
        public DecoratorNode(params AbsNode<TInput>[] childs):base(childs){
        }
        public DecoratorNode(List<AbsNode<TInput>> childs):base(childs){}
        /// <summary>
        /// Runs after the base constructor has stored any children, so the limit of 1 is enforced
        /// only on later AddChild or InsertChild calls.
        /// </summary>
        protected override void Init(){
            MaxChildCount = 1;
            Evaluater = new DecoratorEvaluater<TInput>();
        }
    }
    public class DecoratorEvaluater<TInput>:AbsEvaluater<TInput>{
        public DecoratorEvaluater(){
        }

        
        /// <summary>
        /// Expects a child at index 0 to exist.
        /// </summary>
        public override bool Evaluate(TInput input){
            return (Node as AbsGroupNode<TInput>).Children[0].Evaluate(input);
        }
    }
}
