using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;

/// <summary>
/// Sits on the NGUI root: makes each state once by its type name, runs the transitions of the UI
/// stack one after another, locks taps while one runs or while IsLocked is set, takes the back key
/// and drives the loading screen.
/// </summary>
public class NGUIManager : SingletonScript<NGUIManager>
{
    private bool isLocked;
    private bool transiting;
    private readonly Queue<IEnumerator> transitions = new Queue<IEnumerator>();
    private readonly Dictionary<string, AbsNGUIState> states = new Dictionary<string, AbsNGUIState>();

    /// <summary>
    /// True while set, and while a transition runs.
    /// </summary>
    public bool IsLocked
    {
        get { return isLocked || transiting; }
        set { isLocked = value; }
    }

    /// <summary>
    /// The state the last transition ended on.
    /// </summary>
    public IUIState CurrentState { get; private set; }
    public Camera uiCamera;
    public NGUIRootHolder nguiRootHolder;

    public void Init()
    {
        nguiRootHolder = new NGUIRootHolder(transform);
    }

    public IUIState GetState(string name)
    {
        AbsNGUIState state;
        if (!states.TryGetValue(name, out state))
        {
            state = (AbsNGUIState)Activator.CreateInstance(GetType().Assembly.GetType(name));
            state.go = new GameObject(name);
            state.go.transform.parent = nguiRootHolder.GetRootTransform();
            states[name] = state;
            state.Init();
            state.go.active = false;
        }
        return state;
    }

    public T GetState<T>() where T : IUIState
    {
        return (T)GetState(typeof(T).Name);
    }

    /// <summary>
    /// Opens the named state over the current one, which becomes its LastState.
    /// </summary>
    public void Next(string name, object[] messages)
    {
        Enqueue(NextC(name, messages));
    }

    /// <summary>
    /// Goes back from the current state to its LastState; nothing when it has none.
    /// </summary>
    public void Last()
    {
        Enqueue(LastC());
    }

    private void Enqueue(IEnumerator transition)
    {
        transitions.Enqueue(transition);
        if (!transiting) { StartCoroutine(TransitionsC()); }
    }

    private IEnumerator TransitionsC()
    {
        transiting = true;
        while (transitions.Count > 0) { yield return transitions.Dequeue(); }
        transiting = false;
    }

    private IEnumerator NextC(string name, object[] messages)
    {
        AbsNGUIState from = (AbsNGUIState)CurrentState;
        AbsNGUIState to = (AbsNGUIState)GetState(name);
        if (to != from) { to.LastState = from; }
        yield return Together(from == null ? null : from.PushOut(to, messages), to.PushIn(from, messages));
        CurrentState = to;
    }

    private IEnumerator LastC()
    {
        AbsNGUIState from = (AbsNGUIState)CurrentState;
        AbsNGUIState to = from == null ? null : (AbsNGUIState)from.LastState;
        if (to == null) { yield break; }
        yield return Together(from.PopOut(to), to.PopIn(from));
        CurrentState = to;
    }

    /// <summary>
    /// Runs the leaving state's and the coming state's halves side by side, to the end of both.
    /// </summary>
    private IEnumerator Together(IEnumerator outRoutine, IEnumerator inRoutine)
    {
        Coroutine outC = outRoutine == null ? null : StartCoroutine(outRoutine);
        Coroutine inC = StartCoroutine(inRoutine);
        if (outC != null) { yield return outC; }
        yield return inC;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !IsLocked) { Last(); }
    }

    /// <summary>
    /// Fills the loading screen's ring and moves its slider.
    /// </summary>
    public void OnLoadingProgress(float progress)
    {
        NGUICompHolder holder = GetState<LoadingState>().GetCompHolder("loadingpanel");
        holder.GetComponent<UISprite>("loading_loadingring_01").fillAmount = progress;
        holder.GetComponent<UIAnchor>("loading_loadingring_02").relativeOffset.x = progress;
    }

    /// <summary>
    /// The scene is ready: the lock set for the load comes off and the scene's first state opens.
    /// </summary>
    public void OnLoadingFinish()
    {
        isLocked = false;
        switch (Application.loadedLevelName)
        {
            case "Main":
                DoodleLegion.Instance.UINext<MainState>();
                Global.Instance.GetSceneParam<MainSceneParam>("Main").OpenNextState();
                break;
            case "Playing":
                DoodleLegion.Instance.UINext<PlayingState>();
                break;
        }
    }
}
