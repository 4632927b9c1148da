using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;

public class FestivalManager : Singleton<FestivalManager>
{
    public long serverNow;
    public void FromSever(long serverSeconds) { throw new NotImplementedException(); }
    public FestivalInfo GetAvailableFestival() { throw new NotImplementedException(); }
}
