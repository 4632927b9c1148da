using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class FlurryLogger
{
    public static FlurryLogger Instance { get; } = new FlurryLogger();
    public void Download_Start(string name) { throw new NotImplementedException(); }
    public void Download_Complete(string name) { throw new NotImplementedException(); }
    public void GuideInfo(string name, string action) { throw new NotImplementedException(); }
    public void POWER_UP(string name) { throw new NotImplementedException(); }
    public void Daily_Reward(string name) { throw new NotImplementedException(); }
    public void LTO(string name) { throw new NotImplementedException(); }
    public void Level(int level) { throw new NotImplementedException(); }
    public void Easter(string name, string event1, string event2) { throw new NotImplementedException(); }
    public void Paint_Buy(string id) { throw new NotImplementedException(); }
    public void Paint_Refill(string id) { throw new NotImplementedException(); }
    public void Mission_First_Start(string id) { throw new NotImplementedException(); }
    public void Mission_First_Complete(string id) { throw new NotImplementedException(); }
    public void Mission_Retry_Start(string id) { throw new NotImplementedException(); }
    public void Mission_Retry_Complete(string id) { throw new NotImplementedException(); }
    public void btm_Result_Fail(string button) { throw new NotImplementedException(); }
    public void btn_MainPage(string button) { throw new NotImplementedException(); }
    public void btn_Mission(string button) { throw new NotImplementedException(); }
}
