/*
 * Plays the sniper's hand animations, scope and HUD for each player state the controller runs.
 * Aiming hides the hands and gun behind the scope, and idle, walk and reload show them again. UseC
 * wraps the base shot, shows the bolt timer, waits fire_rate and reloads once the magazine is
 * empty. Its head shot scale is 10, against the pistol's 3.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

/// <summary>
/// The sniper rifle: one shot per press and a bolt action of fire_rate; aiming puts the scope on.
/// </summary>
public class SniperRifle : AbsGunPlayer
{
    public override float GetHeadShotScale()
    {
        return 10.0f;
    }

    public override float GetSta()
    {
        // Same scale as the assault rifle: stability 100 gives 45, 20 gives 8.
        float sta = Mathf.Lerp(45, 8, (100 - this.weaponInfo.GetStabilityCurrent()) / 80f);
        return MathfHelper.Range(sta, 8, 45);
    }

    public override IEnumerator UseC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // The base coroutine is stepped inline, so the ammo update, bolt timer and wait follow the
        // base shot in the same coroutine.
        IEnumerator useC = base.UseC(user);
        while (useC.MoveNext())
        {
            yield return useC.Current;
        }
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        UIZoom.FireSniper(this.weaponInfo.fire_rate);
        yield return new WaitForSeconds(this.weaponInfo.fire_rate);
        // The empty check comes after the bolt wait, so the reload starts only once the wait has
        // ended.
        if (current_cart <= 0)
        {
            playerController.ChangeState(PlayerState.Reload);
        }
    }

    public override IEnumerator IdleC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.ShowHands();
        playerController.AnimCrossFade("handsFP01_sniper01_idle", 0.3f, 1);
        this.Show();
        UIZoom.HideSniperScope();
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        playerController.AimCamera(false, aimTrans);
        yield break;
    }

    public override IEnumerator AimC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.AnimCrossFade("handsFP01_sniper01_aim", 0.1f, 2);
        // The camera zooms in halfway through the aim clip, and only then do the hands and gun
        // give way to the scope.
        yield return new WaitForSeconds(playerController.AnimLength("handsFP01_sniper01_aim") / 2);
        playerController.AimCamera(true, aimTrans);
        playerController.HideHands();
        this.Hide();
        UIZoom.ShowSniperScope();
    }

    public override IEnumerator ReloadC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // The same reload time as the assault rifle: 20 gives 3.5 s, 40 gives 2 s.
        float time = 1.5f + 800 / Mathf.Pow(this.weaponInfo.GetReloadCurrent(), 2);
        // The scope is taken down, and the hands, gun and camera restored, before the reload clip
        // plays, so the reload is seen unscoped.
        UIZoom.HideSniperScope();
        playerController.ShowHands();
        this.Show();
        playerController.AimCamera(false, aimTrans);
        playerController.AnimCrossFade("handsFP01_sniper01_reload", 0.1f, 1);
        SingletonScript<SoundManager>.Instance.PlayEffect("reload");
        UIZoom.Reload(time);
        yield return new WaitForSeconds(time);
        // The magazine is refilled only after the wait.
        current_cart = this.weaponInfo.GetCartCurrent();
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
    }

    public override IEnumerator WalkC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // Walking drops the scope and shows the gun again.
        UIZoom.HideSniperScope();
        playerController.ShowHands();
        this.Show();
        playerController.AnimCrossFade("handsFP01_sniper01_run", 0.1f, 1);
        yield break;
    }

    public override IEnumerator WalkDoneC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.AnimStop("handsFP01_sniper01_run");
        yield break;
    }

    public override void OnFire(AbsItem user, ShotInfo shotInfo)
    {
        // Unlike the pistol, firing sends no crosshair effect, because the bolt timer was started
        // in UseC.
        SingletonScript<EffectManager>.Instance.Play("gunfire_01", fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
    }

    public override Vector2 GetDelta(Vector2 delta, float fov)
    {
        // The scope slows the turn down to a tenth at full zoom.
        return delta / (1 + fov * 9);
    }
}
