using System;
using UnityEngine;
using jalriNor.Ai.BehaviorTree;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree
{
    public abstract class AbsBehaviorTree<TInput> : MonoBehaviour
    {
        protected SelectorNode<TInput> rootNode;
        protected TInput input;
        public virtual void Awake() { throw new NotImplementedException(); }
    }
}
