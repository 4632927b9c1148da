/*
 * An evaluater whose Evaluate ignores its input and always returns true.
 */
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Evaluaters;

namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public class EvaluaterTRUE<TInput> : AbsEvaluater<TInput>
    {
        public override bool Evaluate(TInput input) { return true; }
    }
}
