using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Ai.BehaviorTree;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree
{
    /// <summary>
    /// Runs the tree from Update: whenever the root passes with the input, the selectors' choices
    /// (CurrentSelectNode, down through nested selectors) name a branch. A branch other than the
    /// running one stops it, runs its Transition, then Ticks the new branch through the selectors'
    /// LastRunningNode; the running branch itself goes on.
    /// </summary>
    public abstract class AbsBehaviorTree<TInput> : MonoBehaviour
    {
        protected SelectorNode<TInput> rootNode;
        protected TInput input;
        private List<int> branch = new List<int>();

        /// <summary>
        /// Subclasses build rootNode and input, then call this.
        /// </summary>
        public virtual void Awake() { }

        public virtual void Update()
        {
            if (!rootNode.Evaluate(input)) { return; }
            List<int> selected = new List<int>();
            for (SelectorNode<TInput> node = rootNode; node != null && node.IsValid(node.CurrentSelectNode); node = node.GetChild(node.CurrentSelectNode) as SelectorNode<TInput>)
            {
                selected.Add(node.CurrentSelectNode);
            }
            // The root's LastRunningNode stays valid while a branch ticks or transits.
            if (rootNode.IsValid(rootNode.LastRunningNode) && selected.SequenceEqual(branch)) { return; }
            StopCoroutine("RunC");
            branch = selected;
            StartCoroutine("RunC");
        }

        private IEnumerator RunC()
        {
            IEnumerator coroutine = rootNode.Transition(input);
            while (coroutine.MoveNext()) { yield return coroutine.Current; }
            SelectorNode<TInput> node = rootNode;
            for (int i = 0; i < branch.Count; i++)
            {
                node.LastRunningNode = branch[i];
                node = node.GetChild(branch[i]) as SelectorNode<TInput>;
            }
            coroutine = rootNode.Tick(input);
            while (coroutine.MoveNext()) { yield return coroutine.Current; }
        }
    }
}
