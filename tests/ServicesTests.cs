/*
 * These tests cover the services under the game: asset bundle downloads from a local AssetServer,
 * background timers saved across a restart, the coroutine-driven state machine, and behavior tree
 * nodes and evaluators. LogState and LogMachine write each state hook into a shared list, so a
 * test can read the exact order of enters, exits, pauses and updates. Flag, Recorder and Action
 * build leaf nodes whose evaluation is fixed and whose ticks are logged. Run drains a node's Tick
 * enumerator to get that log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using jalriNor.Ai.BehaviorTree;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Nodes;
using jalriNor.Ai.BehaviorTree.Tickers;
using jalriNor.Excel;
using jalriNor.FSM;
using jalriNor.Legion;
using jalriNor.Net;
using UnityEngine;
using Xunit;

public class ServicesTests
{
    static readonly string Res = AppContext.BaseDirectory + "/Resources";

    static string NewDataDir()
    {
        // Each call returns a new empty temp path, so saved data is never shared between tests.
        return Path.Combine(Path.GetTempPath(), "sniper-services-" + Guid.NewGuid().ToString("N"));
    }

    static void WaitWhile(Func<bool> busy)
    {
        // WaitWhile polls every 20 ms for up to 20 seconds and then returns without failing. The
        // assertions after it are what report a timeout.
        DateTime end = DateTime.UtcNow.AddSeconds(20);
        while (busy() && DateTime.UtcNow < end) { System.Threading.Thread.Sleep(20); }
    }

    [Fact]
    public void MissionBundleDownloadsFromTheAssetServerAndAWrongMd5Fails()
    {
        // Both missions come from group 2 of the sniper missions, and both use the same
        // mission_map bundle.
        var mission = World.Data.GetMissionInfos(2, MissionInfo.TYPE_SNIPER)[0];
        var other = World.Data.GetMissionInfos(2, MissionInfo.TYPE_SNIPER)[1];
        var server = AssetServer.Start();
        // The first URL of the local server becomes the asset host for DownloadManager. The
        // finally block clears it again.
        Environment.SetEnvironmentVariable(DownloadManager.ENV_ASSET_HOST, server.Urls.First());
        try
        {
            Assert.Equal(new[] { "mission_map" }, mission.asNames);
            Assert.False(mission.IsDownloaded());
            mission.Download();
            // The other mission of the group downloads the same bundle.
            other.Download();
            string bad = DownloadManager.DIR + "bad.assetbundle";
            // This download is given an MD5 that does not match the bundle. It must end with its
            // downloader gone and no file left at bad.
            DownloadManager.Instance.Download("bad", "http://assets.example/v3/ResourcesBundles/mission_map.assetbundle", bad, "0123456789abcdef0123456789abcdef", false);
            WaitWhile(() => mission.IsDownloading() || DownloadManager.Instance.GetDownloader("bad") != null);

            Assert.True(mission.IsAllDownloaderCompleted());
            Assert.True(other.IsAllDownloaderCompleted());
            Assert.Equal(1f, mission.GetDownloadProgress());
            Assert.True(AssetBundleLoader.Instance.Downloaded("mission_map"));
            Assert.True(mission.IsDownloaded());
            Assert.False(File.Exists(bad));
        }
        finally
        {
            Environment.SetEnvironmentVariable(DownloadManager.ENV_ASSET_HOST, null);
            server.StopAsync().Wait();
        }
    }

    [Fact]
    public void BgTimerPersistsAcrossARestartAndFiresOnceDue()
    {
        string data = NewDataDir();
        Engine.Start(data, Res);
        var timeProvider = new GameObject("TimeProvider").AddComponent<TimeProvider>();
        timeProvider.AddOrUpdateBgTimer("TIMER_DUE", 0, 0, 0, "48H");
        timeProvider.AddOrUpdateBgTimer("TIMER_LATER", 1, 0, 0);

        // A second Engine.Start on the same data directory stands in for a restart. The new
        // TimeProvider then loads the timers saved by the first one.
        Engine.Start(data, Res);
        var fired = new List<string>();
        Action<TimeProvider.BgTimer> onTimer = t => fired.Add(t.key + ":" + t.tag);
        DoodleLegion.Instance.EventRegister(onTimer);
        timeProvider = new GameObject("TimeProvider").AddComponent<TimeProvider>();
        Engine.Run(0.1f);
        DoodleLegion.Instance.EventUnregister(onTimer);

        // Only the due timer fires, once, carrying its key and tag, and is then removed. The later
        // timer remains with 00:59:59 left.
        Assert.Equal(new[] { "TIMER_DUE:48H" }, fired);
        Assert.Null(timeProvider.GetBgTimer("TIMER_DUE"));
        Assert.Equal("00:59:59", timeProvider.GetBgTimer("TIMER_LATER").GetTimeStr());
    }

    class LogState : CrFSMState<List<string>, CarState>
    {
        public LogState(List<string> log, CarState e, CrFSMMachine<List<string>, CarState> m) : base(log, e, m) { }
        /// <summary>
        /// Each hook adds one line of its name and the state's enum value, then yields once.
        /// </summary>
        IEnumerator Log(string name) { target.Add(name + " " + enumValue); yield return null; }
        protected override IEnumerator Enter() { return Log("Enter"); }
        protected override IEnumerator Exit() { return Log("Exit"); }
        protected override IEnumerator Pause() { return Log("Pause"); }
        protected override IEnumerator Continue() { return Log("Continue"); }
        public override void Update() { target.Add("Update " + enumValue); }
    }

    class LogMachine : CrFSMMachine<List<string>, CarState>
    {
        public LogMachine(List<string> log) : base(log) { }
        protected override void Init()
        {
            // One state is added for each CarState in enum order, and the machine starts on the
            // first. The log shows that first state is Idle.
            foreach (CarState e in Enum.GetValues(typeof(CarState))) { states.Add(new LogState(target, e, this)); }
            Current = states[0];
        }
    }

    [Fact]
    public void FsmTakesInterruptsBeforeChangesAndResumesThePausedState()
    {
        var log = new List<string>();
        var machine = new LogMachine(log);
        IEnumerator loop = machine.MainLoop();
        // The first two steps give "Enter Idle" and "Update Idle".
        for (int i = 0; i < 2; i++) { loop.MoveNext(); }
        machine.ChangeState(CarState.WalkTo, "p1");
        // The interrupt is requested after the change, yet it runs first. Idle pauses, SendEvent
        // enters and exits, Idle continues, and only then does the change from Idle to WalkTo run.
        machine.InterruptState(CarState.SendEvent);
        for (int i = 0; i < 7; i++) { loop.MoveNext(); }
        Assert.Equal(new[] { "Enter Idle", "Update Idle", "Pause Idle", "Enter SendEvent", "Exit SendEvent",
            "Continue Idle", "Exit Idle", "Enter WalkTo", "Update WalkTo" }, log);
        Assert.Equal(CarState.Idle, machine.LastEnum);
        Assert.Equal(CarState.WalkTo, machine.CurrentEnum);
        Assert.Equal("p1", machine.Current.messageParams[0]);
    }

    class Flag : AbsEvaluater<List<string>>
    {
        public bool value;
        public override bool Evaluate(List<string> input) { return value; }
    }

    class Recorder : AbsTicker<List<string>>
    {
        string name;
        public Recorder(string name) { this.name = name; }
        public override IEnumerator Tick(List<string> log) { log.Add("Tick " + name); yield return null; }
        public override IEnumerator Transition(List<string> log) { log.Add("Transition " + name); yield return null; }
    }

    static ActionNode<List<string>> Action(string name, bool pass)
    {
        // The leaf's Evaluate always returns pass, and each tick logs "Tick " plus the name.
        return new ActionNode<List<string>>(new Flag { value = pass }, new Recorder(name));
    }

    static List<string> Run(AbsNode<List<string>> node)
    {
        var log = new List<string>();
        IEnumerator tick = node.Tick(log);
        while (tick.MoveNext()) { }
        return log;
    }

    [Fact]
    public void BehaviorTreeGroupNodesEvaluateAndTickAsTheirFilesSay()
    {
        // Evaluate picks the first child that passes, index 1 here, yet the first run ticks
        // nothing. Ticking b needs LastRunningNode set to that index, and ticking it resets
        // LastRunningNode to INVALID_NODE.
        var selector = new SelectorNode<List<string>>(Action("a", false), Action("b", true), Action("c", true));
        Assert.True(selector.Evaluate(null));
        Assert.Equal(1, selector.CurrentSelectNode);
        Assert.Empty(Run(selector));
        selector.LastRunningNode = selector.CurrentSelectNode;
        Assert.Equal(new[] { "Tick b" }, Run(selector));
        Assert.Equal(AbsGroupNode<List<string>>.INVALID_NODE, selector.LastRunningNode);

        var sequence = new SequenceNode<List<string>>(Action("a", true), Action("b", false));
        // The sequence evaluates true even though b fails, and it ticks both children in order.
        Assert.True(sequence.Evaluate(null));
        Assert.Equal(new[] { "Tick a", "Tick b" }, Run(sequence));

        var loop = new LoopNode<List<string>>(Action("a", true)) { LoopCount = 3 };
        Assert.Equal(new[] { "Tick a", "Tick a", "Tick a" }, Run(loop));
        loop.LoopCount = LoopNode<List<string>>.LOOP_INFINITE;
        Assert.True(loop.Evaluate(null));
        var ticks = new List<string>();
        IEnumerator infinite = loop.Tick(ticks);
        // With LOOP_INFINITE the tick never finishes. Five steps give five ticks of a.
        for (int i = 0; i < 5; i++) { Assert.True(infinite.MoveNext()); }
        Assert.Equal(Enumerable.Repeat("Tick a", 5), ticks);
        // A loop node with two children is rejected when it is built.
        Assert.Throws<BehaviorTreeException>(() => new LoopNode<List<string>>(Action("a", true), Action("b", true)));

        Assert.False(new DecoratorNode<List<string>>(Action("a", false)).Evaluate(null));
        Assert.True(new DecoratorNode<List<string>>(Action("a", true)).Evaluate(null));

        var t = new Flag { value = true };
        var f = new Flag { value = false };
        Assert.True(new EvaluaterXOR<List<string>>(t, f).Evaluate(null));
        Assert.False(new EvaluaterXOR<List<string>>(t, t).Evaluate(null));
        Assert.False(new EvaluaterXOR<List<string>>(f, f).Evaluate(null));
    }

    [Fact]
    public void RandomSelectorPicksChildrenByWeight()
    {
        var a = Action("a", true);
        var b = Action("b", true);
        a.Weight = 1;
        b.Weight = 3;
        var random = new RandomSelectorNode<List<string>>(a, b);
        // With weights 1 and 3, index 0 should come up about a quarter of the time: 2000 × 1/4 =
        // 500, so 400 to 600 are accepted.
        int firsts = Enumerable.Range(0, 2000).Count(i => random.RandomNode() == 0);
        Assert.InRange(firsts, 400, 600);
        a.Weight = 0;
        // A zero weight is never picked. When all weights are zero, or there are no children,
        // Evaluate returns false.
        Assert.All(Enumerable.Range(0, 200), i => Assert.Equal(1, random.RandomNode()));
        b.Weight = 0;
        Assert.False(random.Evaluate(null));
        Assert.False(new RandomSelectorNode<List<string>>().Evaluate(null));
    }
}
