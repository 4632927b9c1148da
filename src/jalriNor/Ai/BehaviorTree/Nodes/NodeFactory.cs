/*
 * Maps a NodeType to a new, childless node; RootNode and SelectorNode both produce a SelectorNode.
 */
namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public class NodeFactory
    {
        public NodeFactory()
        {
        }
        
        /// <summary>
        /// The method is static, so no factory instance is needed to call it. Any NodeType without
        /// a case returns null, and callers that use an as-cast get null too.
        /// </summary>
        public static AbsNode<TInput> NewNode<TInput>(NodeType nodeType){
            switch(nodeType){
                case NodeType.RootNode:
                    return new SelectorNode<TInput>();
                case NodeType.SelectorNode:
                    return new SelectorNode<TInput>();
                case NodeType.SequenceNode:
                    return new SequenceNode<TInput>();
                case NodeType.DecoratorNode:
                    return new DecoratorNode<TInput>();
                case NodeType.ConditionNode:
                    return new ConditionNode<TInput>();
                case NodeType.ActionNode:
                    return new ActionNode<TInput>();
            }
            return null;
        }
    }
}
