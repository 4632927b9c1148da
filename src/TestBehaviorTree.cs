/*
 * Builds a small behavior tree whose action leaves respond to number-key presses, so the node,
 * evaluater and ticker types can be tried by hand in Unity. Awake wires a root selector over
 * selector node1, which holds selector node1A (keys 1 and 2) and sequence node1B (two leaves both
 * keyed to 3), and sets the input before base.Awake is called. Each leaf pairs a TestEvaluater,
 * which reads its key again on every evaluation, with a TestTicker that logs steps separated by
 * waits. TestEnumerator supplies plain coroutines that Test drives by hand with MoveNext, the same
 * forwarding the nodes use.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Nodes;
using jalriNor.Ai.BehaviorTree.Tickers;
using UnityEngine;
using jalriNor.Devs;
using Logger = jalriNor.Devs.Logger;

public class TestBehaviorTree: AbsBehaviorTree<TestInput> {

    TestEnumerator te = new TestEnumerator();
    public TestBehaviorTree():base() {
    }


    /// <summary>
    /// The tree and the input are both assigned before base.Awake is called, so they are already in
    /// place when it runs.
    /// </summary>
    public override void Awake(){
        Logger.D("Awake");
        // Overwritten below, so the factory-built root is never used.
        rootNode = NodeFactory.NewNode<TestInput>(NodeType.RootNode) as SelectorNode<TestInput>;
        
        ActionNode<TestInput> action = new ActionNode<TestInput>(new DefaultEvaluater());
        // The key's enum name, such as "Alpha1", becomes the debugName, and TestEvaluater parses
        // it back into a KeyCode.
        ActionNode<TestInput> actionA = NewActionNode(KeyCode.Alpha1.ToString());
        ActionNode<TestInput> actionB = NewActionNode(KeyCode.Alpha2.ToString());
        ActionNode<TestInput> actionC = NewActionNode(KeyCode.Alpha3.ToString());
        ActionNode<TestInput> actionD = NewActionNode(KeyCode.Alpha3.ToString());

        // The selector evaluates its children in order, so node1A (keys 1 and 2) is tried before
        // node1B (the sequence of the two key-3 leaves).
        AbsGroupNode<TestInput> node1 = new SelectorNode<TestInput>();
        AbsGroupNode<TestInput> node1A = new SelectorNode<TestInput>();
        node1A.AddChild(actionA);
        node1A.AddChild(actionB);
        AbsGroupNode<TestInput> node1B = new SequenceNode<TestInput>();
        node1B.AddChild(actionC);
        node1B.AddChild(actionD);
        node1.AddChild(node1A);
        node1.AddChild(node1B);

        rootNode = new SelectorNode<TestInput>();
        rootNode.AddChild(node1);


        input = new TestInput();
        base.Awake();
    }


    /// <summary>
    /// Polls keys once per frame. A press runs the matching TestEnumerator coroutine to its end and
    /// logs before each forwarded step, and no key is checked while it runs.
    /// </summary>
    IEnumerator Test(){
        while(true){
            if(Input.GetKeyDown(KeyCode.Alpha1)){
                IEnumerator enumerator=te.Test1(1);
                while(enumerator.MoveNext()){
                    Logger.D("Test 1");
                    yield return enumerator.Current;
                }
            }
            if(Input.GetKeyDown(KeyCode.Alpha2)){
                IEnumerator enumerator=te.Test2(1);
                while(enumerator.MoveNext()){
                    Logger.D("Test 2");
                    yield return enumerator.Current;
                }
            }
            if(Input.GetKeyDown(KeyCode.Alpha3)){
                IEnumerator enumerator=te.Test3(this);
                while(enumerator.MoveNext()){
                    Logger.D("Test 3");
                    yield return enumerator.Current;
                }
            }
            // Without this yield the loop would spin forever inside one frame whenever no key is
            // down.
            yield return null;
        }

    }
    /// <summary>
    /// The evaluater and the ticker get the same name, so the log lines for one leaf can be
    /// matched.
    /// </summary>
    public ActionNode<TestInput> NewActionNode(string debugName){
        return new ActionNode<TestInput>(new TestEvaluater(debugName),new TestTicker(debugName));
    }


    public class DefaultEvaluater:AbsEvaluater<TestInput>{
        public DefaultEvaluater(){}
        public override bool Evaluate(TestInput input){
            return true;
        }
    }

    /// <summary>
    /// Turns a KeyCode name into a press check. The name must match a KeyCode member, or Enum.Parse
    /// throws ArgumentException on each evaluation.
    /// </summary>
    public class TestEvaluater:AbsEvaluater<TestInput>{
        string debugName;
        bool inited;
        bool result;
        public TestEvaluater(string debugName){
            this.debugName = debugName;
        }
        public override bool Evaluate(TestInput input){
            // GetKeyDown is true only in the frame the key goes down, so the leaf evaluates true
            // for that one frame.
            result = Input.GetKeyDown((KeyCode)System.Enum.Parse(typeof(KeyCode),debugName));

            if(result){
                Logger.D("Evaluate:"+debugName+":"+result);
            }
            return result; 
        }
    }
    /// <summary>
    /// Both coroutines log three steps, waiting one frame, then 3 seconds, then 3 more, so a full
    /// run lasts about six seconds plus a frame.
    /// </summary>
    public class TestTicker :AbsTicker<TestInput>{
        string debugName;

        public TestTicker(string debugName){
            this.debugName = debugName;
        }

        public override IEnumerator Tick(TestInput input){
            Logger.D("Tick1:" + debugName);
            yield return null;
            Logger.D("Tick2:" + debugName);
            yield return new WaitForSeconds(3);
            Logger.D("Tick3:" + debugName);
            yield return new WaitForSeconds(3);
        }

        public override IEnumerator Transition(TestInput input){
            Logger.D("Transition1:" + debugName);
            yield return null;
            Logger.D("Transition2:" + debugName);
            yield return new WaitForSeconds(3);
            Logger.D("Transition3:" + debugName);
            yield return new WaitForSeconds(3);
        }
    }
}

public class TestEnumerator{
    public virtual IEnumerator Test1(int i){
        Logger.D("Test1 1");
        yield  return null;
        Logger.D("Test1 2");
        yield return new WaitForSeconds(3);
        Logger.D("Test1 3");
        yield return new WaitForSeconds(3);
    }
    public virtual IEnumerator Test2(int i){
        Logger.D("Test2 1");
        yield  return null;
        Logger.D("Test2 2");
        yield return new WaitForSeconds(3);
        Logger.D("Test2 3");
        yield return new WaitForSeconds(3);
    }

    /// <summary>
    /// Runs Test1 to its end and then Test2, forwarding each yielded value so the caller sees one
    /// continuous coroutine.
    /// </summary>
    public virtual IEnumerator Test3(MonoBehaviour mb){

        IEnumerator test1 = Test1(1);
        IEnumerator test2 = Test2(2);
        while(test1.MoveNext()){
            yield return test1.Current;
        }
        while(test2.MoveNext()){
            yield return test2.Current;
        }
    }
}

[System.Serializable]
public class TestInput{
    public bool key1;
    public bool key2;
    public bool key3;
    public bool key4;
    public bool key5;
    public bool key6;
    public bool key7;
    public bool key8;
    public bool key9;
    public bool key0;
}
