/*
 * Abstract group node that only adds two finished-child counters, which nothing here reads.
 */
namespace jalriNor.Ai.BehaviorTree.Nodes {
    public abstract class ParallelNode<TInput> : AbsGroupNode<TInput> {
        protected int finishedChildCount;
        protected int targetFinishedChildCount;

        protected ParallelNode() {
        }
    }
}
