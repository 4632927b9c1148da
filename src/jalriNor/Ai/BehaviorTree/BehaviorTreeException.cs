/*
 * An exception type for behavior tree errors that carries only a message.
 */
using System;
using UnityEngine;
using jalriNor.Ai.BehaviorTree;

namespace jalriNor.Ai.BehaviorTree
{
    public class BehaviorTreeException : Exception
    {
        public BehaviorTreeException(string message) : base(message) { }
    }
}
