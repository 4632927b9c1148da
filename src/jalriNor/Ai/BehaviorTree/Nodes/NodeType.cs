/*
 * Names the six kinds of behavior-tree node as enum values.
 */
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public enum NodeType
    {
        RootNode, SelectorNode, SequenceNode, DecoratorNode, ConditionNode, ActionNode
    }
}
