using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;

/// <summary>
/// What the Main scene is loaded with after a mission: the screen to open over the main menu.
/// </summary>
public class MainSceneParam : GameSceneParam
{
    public int nextState;
    public MissionInfo missionInfo;
    public int gunType;

    /// <summary>
    /// Opens the screen nextState names: 1 the missions, 2 the missions on missionInfo, 3 the
    /// power-ups, 4 the weapons of gunType on the one equipped, 5 the shop, 6 the festival; any
    /// other value leaves the main menu.
    /// </summary>
    public void OpenNextState()
    {
        DoodleLegion legion = Singleton<DoodleLegion>.Instance;
        switch (nextState)
        {
            case 1:
                legion.UINext<MissionState>();
                break;
            case 2:
                if (missionInfo != null) { legion.UINext<MissionState>(missionInfo); }
                else { legion.UINext<MissionState>(); }
                break;
            case 3:
                legion.UINext<PowerUpsState>();
                break;
            case 4:
                legion.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(gunType));
                break;
            case 5:
                legion.UINext<PaymentState>();
                break;
            case 6:
                legion.UINext<FestivalState>(Singleton<FestivalManager>.Instance.GetAvailableFestival());
                break;
        }
    }
}
