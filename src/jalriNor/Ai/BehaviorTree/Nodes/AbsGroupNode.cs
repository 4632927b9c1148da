/*
 * Base for nodes that own an ordered child list. Children arrive through the constructors,
 * AddChild or InsertChild, and each of these points the child's Parent back at this node, while
 * the Children setter does not. AddChild, InsertChild and the setter check MaxChildCount, but the
 * constructors do not. Every constructor ends with the virtual Init, which subclasses use to
 * install their evaluater, ticker and child limit. LastRunningNode is the child index that tickers
 * work from, with INVALID_NODE meaning none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalriNor.Devs;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    
    public abstract class AbsGroupNode<TInput> : AbsNode<TInput>{
        public const int INVALID_NODE = -1;
        protected List <AbsNode<TInput>> children;
        /// <summary>
        /// This is the default limit; Init in DecoratorNode and LoopNode lowers it to 1. The
        /// initializer runs before the constructor body calls Init, so the lower value stays.
        /// </summary>
        protected int maxChildCount = 32;
        protected int lastRunningNode = INVALID_NODE;
        
        public AbsGroupNode(){
            Init();
        }
        public AbsGroupNode(params AbsNode<TInput>[] children){
            this.children = new List<AbsNode<TInput>>(children);
            SetChildren();
            Init();
        }

        /// <summary>
        /// Unlike the params constructor, which copies the array into a new list, this one keeps
        /// the caller's list, so later edits to that list change the children.
        /// </summary>
        public AbsGroupNode(List<AbsNode<TInput>> children){
            this.children = children;
            SetChildren();
            Init();
        }

        public List<AbsNode<TInput>> Children{
            get => children;
            set {
                if(MaxChildCount < value.Count){
                    throw new BehaviorTreeException("the list count: " + value.Count+" is large than MaxChildCount:"+MaxChildCount);
                }
                children = value;
            }
        }
        public int ChildrenCount{
            get => Children == null ? 0 : Children.Count;
        }
        public int MaxChildCount{
            get => maxChildCount;
            set => maxChildCount = value;
        }

        public int LastRunningNode{
            get => lastRunningNode;
            set => lastRunningNode = value;
        }

        /// <summary>
        /// The limit check counts the child about to be added: with MaxChildCount 1 and one child
        /// present, 1 &lt; 2 throws. A null child is ignored, and a node with no list creates one
        /// on the first add.
        /// </summary>
        public void AddChild(AbsNode<TInput> child){
            if(children != null){
                if(MaxChildCount < children.Count +1){
                    throw new BehaviorTreeException("the list count: " + children.Count+" is large than MaxChildCount:"+MaxChildCount);
                }
            }
            if(child != null){
                SetChild(child);
                if(children == null){
                    children = new List<AbsNode<TInput>>();
                }
                children.Add(child);
            }
        }
        /// <summary>
        /// Follows the same limit and null rules as AddChild. The index goes straight to
        /// List.Insert, which throws ArgumentOutOfRangeException outside 0..Count.
        /// </summary>
        public void InsertChild(int index ,AbsNode<TInput> child){
            if(children != null && MaxChildCount < children.Count +1){
                throw new BehaviorTreeException("the list count: " + children.Count+" is large than MaxChildCount:"+MaxChildCount);
            }
            if(child != null){
                SetChild(child);
                if(children == null){
                    children = new List<AbsNode<TInput>>();
                }
                children.Insert(index,child);
            }
        }
        public AbsNode<TInput> GetChild(int index){
            if(IsValid(index)){
                return Children[index];
            }
            return null;
        }
        protected void SetChildren(){
            foreach(var child in Children){
                if(child != null){
                    SetChild(child);
                }
            }
        }
        protected void SetChild(AbsNode<TInput> child){
            child.Parent = this;
        }
        protected void CheckMax(){
            if(children != null){
                if(MaxChildCount < children.Count){
                    Logger.D(!(string.Empty + children is null));
                    throw new BehaviorTreeException("the list count: " + children.Count+" is large than MaxChildCount:"+MaxChildCount);
                }
            }
        }
        /// <summary>
        /// Returns false when there is no list, and also for INVALID_NODE (-1) and for any index at
        /// or past Count.
        /// </summary>
        public bool IsValid(int index){
            return Children == null ? false : index >= 0 && index < Children.Count;
        }

        /// <summary>
        /// Searches depth first. Children are asked in order, and the first one that reports a node
        /// wins, so a matching leaf is preferred over the group that holds it. The group's own
        /// evaluater decides only when no child reports a node.
        /// </summary>
        public override bool EvaluateNode(TInput input, out AbsNode<TInput> node){
            
            for(int i = 0; i < Children.Count; ++i){
                Children[i].EvaluateNode(input,out node);
                if(node != null){
                    return true;
                }
            }
            if(evaluater != null){
                if(evaluater.Evaluate(input) == true){
                    node = this;
                    return true;
                }
            }
            node = null;
            return false;
        }
    }
}
