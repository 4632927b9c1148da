/*
 * Leaf with no evaluater or ticker, so Evaluate logs and returns false.
 */
namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public class ConditionNode<TInput> :AbsNode<TInput>{
        public ConditionNode() {
        }
    }
}
