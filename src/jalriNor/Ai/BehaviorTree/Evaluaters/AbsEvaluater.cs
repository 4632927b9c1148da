/*
 * A base for a yes or no test of the tree's input, with a settable reference to a node.
 */
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public abstract class AbsEvaluater<TInput>
    {
        public AbsNode<TInput> Node { get; set; }
        public abstract bool Evaluate(TInput input);
    }
}
