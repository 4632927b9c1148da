using System;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;

/// <summary>
/// Runs the mission of the Playing scene's param: arms the player with the equipped gun of the
/// mission's weapon type (using up one mission of its paint), spawns the mission's items, and ends
/// it: won when the win trigger's event comes (with none, when every target is dead), lost when
/// the lose trigger's event comes or the mission's time runs out.
/// </summary>
public class GameManager : SingletonScript<GameManager>
{
    public InputPlayerController playerController;
    public PanoramicGo panoramicGo;
    public PanoramicUv panoramicUv;
    public PlayingSceneParam playingSceneParam;
    /// <summary>
    /// Game seconds from the end of a mission to its result screen.
    /// </summary>
    public float endDelay = 0.5f;
    private float timeLeft;
    private bool over;

    void Start()
    {
        playingSceneParam = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");
        MissionInfo missionInfo = playingSceneParam.missionInfo;
        Singleton<GameContext>.Instance.og_headshot_count = 0;
        timeLeft = missionInfo.time;
        panoramicGo.Init();
        panoramicUv.Init();
        // The HUD outlives the scene: it is made before the gun needs it, or bound again to this
        // scene's player.
        SingletonScript<NGUIManager>.Instance.GetState<PlayingState>();
        SingletonScript<PlayerZoom>.Instance.Awake();
        WeaponInfo weaponInfo = GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type);
        playerController.LoadGun(weaponInfo);
        PaintInfo paintInfo = GameData.Instance.GetPaintInfoByWeapon(weaponInfo.ID);
        if (paintInfo != null && paintInfo.IsAavailable())
        {
            paintInfo.Cost();
        }
        foreach (AbsSpawnItem item in SingletonScript<SpawnManager>.Instance.Spawn(missionInfo.ID))
        {
            item.handleListener += OnItemHandle;
        }
    }

    void Update()
    {
        if (over) { return; }
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0)
        {
            End(false);
        }
        else if (string.IsNullOrEmpty(playingSceneParam.missionInfo.win_trigger) && SingletonScript<SpawnManager>.Instance.GetTargets().Count == 0)
        {
            End(true);
        }
    }

    private void OnItemHandle(AbsItem item, IMessageHandler source, MessageType messageType, params object[] messages)
    {
        if (over || messageType != MessageType.OnEventTrigger) { return; }
        MissionInfo missionInfo = playingSceneParam.missionInfo;
        string aiEvent = (string)messages[0];
        if (aiEvent == missionInfo.lose_trigger)
        {
            End(false);
        }
        else if (aiEvent == missionInfo.win_trigger)
        {
            End(true);
        }
    }

    private void End(bool win)
    {
        over = true;
        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            if (win)
            {
                Singleton<DoodleLegion>.Instance.UINext<WinState>(playingSceneParam.missionInfo);
            }
            else
            {
                Singleton<DoodleLegion>.Instance.UINext<LoseState>(playingSceneParam.missionInfo);
            }
        }, endDelay);
    }
}
