/*
 * Evaluater that is true when exactly one of its two evaluaters is true.
 */
namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public class EvaluaterXOR<TInput> : AbsEvaluater<TInput>{
        protected AbsEvaluater<TInput> evaluaterA;
        protected AbsEvaluater<TInput> evaluaterB;
        public EvaluaterXOR(AbsEvaluater<TInput> evaluaterA,AbsEvaluater<TInput> evaluaterB){
            this.evaluaterA = evaluaterA;
            this.evaluaterB = evaluaterB;
        }
        public override bool Evaluate(TInput input){
            // Both evaluaters run on every call, because ^ does not short-circuit.
            return evaluaterA.Evaluate(input) ^ evaluaterB.Evaluate(input);
        }
    }
}
