/*
 * Runs a player-held automatic rifle. UseC keeps firing through the base shot logic while rounds
 * remain and the state machine has no pending change, pacing shots by fire_rate, and asks for
 * Reload when the magazine is empty. The idle, aim, reload and walk coroutines drive hand
 * animations, camera switches and the zoom UI. OnFire adds a muzzle flash and, unzoomed, a tracer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class AssaultRifle : AbsGunPlayer
{
    public AssaultRifle()
    { 
    
    }

    public override float GetHeadShotScale()
    {
        return 2.0f;
    }

    public override float GetSta()
    {
        // Stability 100 gives 45 and 20 gives 8, e.g. 60 gives t = 0.5 and 26.5; the result is
        // clamped to 8–45.
        float sta = Mathf.Lerp(45, 8, (100 - this.weaponInfo.GetStabilityCurrent()) / 80f);
        return MathfHelper.Range(sta, 8, 45);
    }

    public override IEnumerator UseC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;

        // Firing stops as soon as the state machine queues a change or an interrupt, even with
        // rounds left.
        while (this.IsAvailable() && playerController.fsmMachine.waitForChangeStates.Count == 0 && playerController.fsmMachine.waitForInterruptStates.Count == 0)
        {
            // The shot animation restarts only when the zoom slider is at 0.
            if (UIZoom.slider.value == 0)
            {
                playerController.AnimStop("handsFP01_assault01_shot");
                playerController.AnimPlay("handsFP01_assault01_shot");
            }

            IEnumerator useC = base.UseC(user);

            // Runs the base shot coroutine inline, passing on anything it yields.
            while (useC.MoveNext())
            {
                yield return useC.Current;
            }

            UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
            // Scaling the wait by timeScale, floored at 0.1, keeps the real-time fire rate steady
            // in slow motion; fire_rate 0.1 at timeScale 0.1 waits 0.01 scaled seconds, about 0.1
            // real seconds.
            yield return new WaitForSeconds(this.weaponInfo.fire_rate * Mathf.Max(0.1f, Time.timeScale));
           
        }

        // Reload is requested only on an empty magazine, not when the loop ended on a state
        // change.
        if (current_cart <= 0)
        {
            playerController.ChangeState(PlayerState.Reload);
        }
    }

    public override IEnumerator IdleC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;

        playerController.zoomInFarCamera.fov = 20;
        playerController.ShowHands();
        playerController.AnimCrossFade("handsFP01_assault01_idle", 0.3f, 1);
        this.Show();
        UIZoom.ShowAssault();
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        playerController.AimCamera(false, aimTrans);
        yield break;
    }

    public override IEnumerator AimC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.handAimCamera.fov = 20;
        playerController.AnimCrossFade("handsFP01_assault01_aim", 0.1f, 2);

        // The aim camera takes over 0.2 s before the aim animation ends.
        yield return new WaitForSeconds(playerController.AnimLength("handsFP01_assault01_aim") - 0.2f);
        playerController.AimCamera(true, aimTrans);
        UIZoom.HideAssault();
    }

    public override IEnumerator ReloadC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // Reload time is 1.5 + 800 / reload², e.g. a reload stat of 20 gives 3.5 s and 40 gives
        // 2.0 s.
        float time = 1.5f + 800 / Mathf.Pow(this.weaponInfo.GetReloadCurrent(), 2);
        playerController.ShowHands();
        this.Show();
        playerController.AnimCrossFade("handsFP01_assault01_reload", 0.1f, 1);
        SingletonScript<SoundManager>.Instance.PlayEffect("reload");
        UIZoom.Reload(time);
        yield return new WaitForSeconds(time);
        playerController.AnimCrossFade("handsFP01_assault01_idle", 0.3f, 1);
        current_cart = this.weaponInfo.GetCartCurrent();
        UIZoom.UpdateCart(current_cart, this.weaponInfo.GetCartCurrent(), isUnlimit);
        playerController.AimCamera(false, aimTrans);
    }

    public override IEnumerator WalkC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        // The run clip goes on layer 100 so it overrides the other hand animations.
        playerController._animation["handsFP01_assault01_run"].layer = 100;
        playerController.AnimCrossFade("handsFP01_assault01_run", 0.1f, 1);
        yield break;
    }

    public override IEnumerator WalkDoneC(AbsItem user)
    {
        InputPlayerController playerController = user as InputPlayerController;
        playerController.AnimStop("handsFP01_assault01_run");
        yield break;
    }

    public override void OnFire(AbsItem user, ShotInfo shotInfo)
    {
        try
        {
            InputPlayerController playerController = user as InputPlayerController;

            // 枪口火光、枪火

            if (UnityEngine.Random.value > 0.3f)
            {
                // About 70% of shots show a flash. When zoomed, the flash sits 8 units ahead of
                // the camera; otherwise it and the tracer start at fireTrans.
                if (playerController.zoom > 0)
                {
                    SingletonScript<EffectManager>.Instance.Play("gunfire_01", playerController.realCamera.transform.position + playerController.realCamera.transform.rotation * new Vector3(0, 0, 8), playerController.realCamera.transform.eulerAngles, fireTrans, 0.1f);
                }
                else
                {
                    if (shotInfo != null)
                    {
                        StartCoroutine(TrajectoryC(shotInfo.raycastHit.point));
                    }

                    SingletonScript<EffectManager>.Instance.Play("gunfire_01", fireTrans.position, fireTrans.eulerAngles, fireTrans, 0.1f);
                }
            }

            UIZoom.FireAssault(this.weaponInfo.fire_rate);
        }
        catch (Exception)
        {

        }
    }

    IEnumerator TrajectoryC(Vector3 position)
    {
        // A pooled tracer aimed at the hit point stays visible for 1 s and is then released to the
        // pool.
        GameObjectRecycle.GoRecycleItem goRecycleItem = SingletonScript<EffectManager>.Instance.GetEffect("bullettail_01");

        if (goRecycleItem != null)
        {
            goRecycleItem.go.SetActiveRecursively(true);
            goRecycleItem.go.transform.position = fireTrans.position;
            goRecycleItem.go.transform.LookAt(position);
            yield return new WaitForSeconds(1);

            if (goRecycleItem != null)
            {
                goRecycleItem.Release();
            }
        }
    }

    public override Vector2 GetDelta(Vector2 delta, float fov)
    {
        // A positive fov divides the delta by 1 + fov, e.g. fov 1 halves it; zero or less leaves
        // it unchanged.
        if (fov > 0)
        {
            delta /= (1 + fov);
        }

        return delta;
    }
}
