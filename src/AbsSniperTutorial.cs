using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion.UI;

/// <summary>
/// A tutorial step: a red point on one button of one state until the player taps that button.
/// A step once done stays done (kept in the prefs). The tap is heard through the button's NGUIClick,
/// ahead of the button's own handler and not while the UI is locked.
/// </summary>
public abstract class AbsSniperTutorial
{
    private readonly string stateName;
    private readonly string buttonName;
    private GameObject button;
    private GameObject red;

    protected AbsSniperTutorial(string stateName, string buttonName)
    {
        this.stateName = stateName;
        this.buttonName = buttonName;
    }

    public bool IsDone
    {
        get { return Singleton<GameContext>.Instance.GetKvPref<bool>("TUTORIAL_" + GetType().Name); }
    }

    public void Start()
    {
        if (IsDone || red != null) { return; }
        AbsNGUIState state = (AbsNGUIState)NGUIManager.Instance.GetState(stateName);
        foreach (Transform t in state.go.GetComponentsInChildren<Transform>(true))
        {
            if (t.name == buttonName) { button = t.gameObject; }
        }
        red = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UIPrefab/redpoint"));
        red.transform.parent = button.transform;
        button.GetComponent<NGUIClick>().onOriginClick += OnButtonClick;
    }

    public void Stop()
    {
        if (red == null) { return; }
        UnityEngine.Object.Destroy(red);
        red = null;
        button.GetComponent<NGUIClick>().onOriginClick -= OnButtonClick;
    }

    private void OnButtonClick(GameObject go)
    {
        Singleton<GameContext>.Instance.SetKvPref("TUTORIAL_" + GetType().Name, true);
        Stop();
    }
}
