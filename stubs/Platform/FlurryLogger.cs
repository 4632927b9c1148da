// Stand-in for the Flurry analytics logger: one "[Flurry] Name: args" line per call.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class FlurryLogger
{
    public static FlurryLogger Instance { get; } = new FlurryLogger();

    private static void Print(string name, params object[] args)
    {
        Console.WriteLine("[Flurry] " + name + ": " + string.Join(", ", args));
    }

    public void Download_Start(string name) { Print("Download_Start", name); }
    public void Download_Complete(string name) { Print("Download_Complete", name); }
    public void GuideInfo(string name, string action) { Print("GuideInfo", name, action); }
    public void POWER_UP(string name) { Print("POWER_UP", name); }
    public void Daily_Reward(string name) { Print("Daily_Reward", name); }
    public void LTO(string name) { Print("LTO", name); }
    public void Level(int level) { Print("Level", level); }
    public void Easter(string name, string event1, string event2) { Print("Easter", name, event1, event2); }
    public void Paint_Buy(string id) { Print("Paint_Buy", id); }
    public void Paint_Refill(string id) { Print("Paint_Refill", id); }
    public void Mission_First_Start(string id) { Print("Mission_First_Start", id); }
    public void Mission_First_Complete(string id) { Print("Mission_First_Complete", id); }
    public void Mission_Retry_Start(string id) { Print("Mission_Retry_Start", id); }
    public void Mission_Retry_Complete(string id) { Print("Mission_Retry_Complete", id); }
    public void btm_Result_Fail(string button) { Print("btm_Result_Fail", button); }
    public void btn_MainPage(string button) { Print("btn_MainPage", button); }
    public void btn_Mission(string button) { Print("btn_Mission", button); }
}
