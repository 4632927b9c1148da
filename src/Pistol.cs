/*
 * Plays the pistol's hand animations and HUD for each player state that the player controller
 * runs. UseC wraps the base shot, refreshes the ammo count, waits fire_rate and switches to Reload
 * once the magazine is empty. GetSta turns the weapon's stability into a value between 8 and 45.
 * ReloadC turns the reload stat into a wait, and GetDelta slows turning as fov grows.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

/// <summary>
/// The pistol: one shot per press, fire_rate apart, with the assault crosshair.
/// </summary>
public class Pistol : AbsGunPlayer
{
    public override float GetHeadShotScale()
    {
        return 3.0f;
    }

    public override float GetSta()
    {
        // Stability 100 gives t 0 and so 45, while stability 20 gives t 1 and so 8. Mathf.Lerp
        // clamps t, so values outside 20 to 100 stay at 45 or 8.
        float sta = Mathf.Lerp(45, 8, (100 - this.weaponInfo.GetStabilityCurrent()) / 80f);
        return MathfHelper.Range(sta, 8, 45);
    }

    public override IEnumerator UseC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // Stopping the clip before playing it restarts the shot animation on every shot, even if
        // the previous one is still running.
        playerController.AnimStop("handsFP01_pistol01_shot");
        playerController.AnimPlay("handsFP01_pistol01_shot");
        IEnumerator useC = base.UseC(user);
        // The base coroutine is stepped inline, so the ammo update and the wait below come after
        // the base shot has finished.
        while (useC.MoveNext())
        {
            yield return useC.Current;
        }
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        yield return new WaitForSeconds(this.weaponInfo.fire_rate);
        // The empty check comes after the wait, so the reload starts only once the fire_rate pause
        // has ended.
        if (current_cart <= 0)
        {
            playerController.ChangeState(PlayerState.Reload);
        }
    }

    public override IEnumerator IdleC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.ShowHands();
        playerController.AnimCrossFade("handsFP01_pistol01_idle", 0.3f, 1);
        this.Show();
        UIZoom.ShowAssault();
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        playerController.AimCamera(false, aimTrans);
        yield break;
    }

    public override IEnumerator AimC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.AnimCrossFade("handsFP01_pistol01_aim", 0.1f, 2);
        // The camera zooms in halfway through the aim clip, and the crosshair is hidden after
        // that.
        yield return new WaitForSeconds(playerController.AnimLength("handsFP01_pistol01_aim") / 2);
        playerController.AimCamera(true, aimTrans);
        UIZoom.HideAssault();
    }

    public override IEnumerator ReloadC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // Reload 20 gives 1 + 400/400 = 2 s, and reload 40 gives 1 + 0.25 = 1.25 s.
        float time = 1.0f + 400 / Mathf.Pow(this.weaponInfo.GetReloadCurrent(), 2);
        playerController.ShowHands();
        this.Show();
        playerController.AnimCrossFade("handsFP01_pistol01_reload", 0.1f, 1);
        SingletonScript<SoundManager>.Instance.PlayEffect("reload");
        UIZoom.Reload(time);
        yield return new WaitForSeconds(time);
        playerController.AnimCrossFade("handsFP01_pistol01_idle", 0.3f, 1);
        // The magazine is refilled only after the wait, so the count stays at its old value while
        // the reload runs.
        current_cart = this.weaponInfo.GetCartCurrent();
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        playerController.AimCamera(false, aimTrans);
    }

    public override IEnumerator WalkC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.AnimCrossFade("handsFP01_pistol01_run", 0.1f, 1);
        yield break;
    }

    public override IEnumerator WalkDoneC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.AnimStop("handsFP01_pistol01_run");
        yield break;
    }

    public override void OnFire(AbsItem user, ShotInfo shotInfo)
    {
        SingletonScript<EffectManager>.Instance.Play("gunfire_01", fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
        // The crosshair's fire effect is given fire_rate as its length.
        UIZoom.FireAssault(this.weaponInfo.fire_rate);
    }

    public override Vector2 GetDelta(Vector2 delta, float fov)
    {
        // Fov 1 halves the turn, while fov 0 or below leaves it unchanged.
        if (fov > 0)
        {
            delta /= (1 + fov);
        }
        return delta;
    }
}
