using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;

/// <summary>
/// The player: holds the mission's gun and runs its coroutine for each state (Idle, Aim, Fire,
/// Reload, Walk while the gun is changed); turns with drags, zooms with the slider and aims
/// through the centre of its real camera.
/// </summary>
public class InputPlayerController : AbsFSMController<PlayerState>
{
    public AbsGun gun;
    public Camera realCamera;
    public Camera zoomInFarCamera;
    public Camera handAimCamera;
    public float zoom;
    public Transform gunTrans;
    public GameObject hands;
    public float normalFov = 60f;
    public float aimFov = 20f;
    /// <summary>
    /// Degrees turned per dragged pixel.
    /// </summary>
    public float rotateSpeed = 0.1f;

    /// <summary>
    /// Makes the weapon's gun, puts it in the hands and starts in Idle.
    /// </summary>
    public void LoadGun(WeaponInfo weaponInfo)
    {
        if (gun != null) { Destroy(gun.gameObject); }
        GameData.Instance.WeaponInfoCalc(weaponInfo);
        weaponInfo.LoadWeapon(loaded =>
        {
            gun = loaded;
            gun.weaponInfo = weaponInfo;
            gun.transform.parent = gunTrans;
            gun.transform.localPosition = Vector3.zero;
            gun.transform.localEulerAngles = Vector3.zero;
            gun.Init();
            ChangeState(PlayerState.Idle);
        });
    }

    private bool IsState(PlayerState state)
    {
        return gun != null && fsmMachine.Current != null && fsmMachine.CurrentEnum == state && fsmMachine.waitForChangeStates.Count == 0;
    }

    private PlayerState AimOrIdle()
    {
        return zoom > 0 ? PlayerState.Aim : PlayerState.Idle;
    }

    /// <summary>
    /// The slider's value: 0 is the open view, above it the aim narrows the field of view down to
    /// what the gun's zoom allows.
    /// </summary>
    public void Zoom(float value)
    {
        zoom = value;
        if (gun == null) { return; }
        float farFov = Mathf.Lerp(aimFov, aimFov / 5f, gun.weaponInfo.GetZoomCurrent() / 100f);
        realCamera.fov = value > 0 ? Mathf.Lerp(aimFov, farFov, value) : normalFov;
        if (IsState(PlayerState.Idle) && value > 0) { ChangeState(PlayerState.Aim); }
        else if (IsState(PlayerState.Aim) && value == 0) { ChangeState(PlayerState.Idle); }
    }

    /// <summary>
    /// Pressed starts firing (or reloading an empty gun); released goes back to aim or idle.
    /// </summary>
    public void Fire(bool pressed)
    {
        if (pressed && (IsState(PlayerState.Idle) || IsState(PlayerState.Aim)))
        {
            ChangeState(gun.IsAvailable() ? PlayerState.Fire : PlayerState.Reload);
        }
        else if (!pressed && IsState(PlayerState.Fire))
        {
            ChangeState(AimOrIdle());
        }
    }

    public void Rotate(Vector2 delta)
    {
        if (gun == null) { return; }
        Vector2 d = gun.GetDelta(delta, zoom) * rotateSpeed;
        Vector3 euler = _transform.localEulerAngles;
        euler.x = MathfHelper.EulerRange(euler.x - d.y, -30f, 30f);
        euler.y += d.x;
        _transform.localEulerAngles = euler;
    }

    /// <summary>
    /// Takes up the next owned gun of the same type, when there is another.
    /// </summary>
    public void ChangeWeapon()
    {
        if (!IsState(PlayerState.Idle) && !IsState(PlayerState.Aim)) { return; }
        List<WeaponInfo> owned = GameData.Instance.SelectAll<WeaponInfo>().FindAll(w => w.type == gun.weaponInfo.type && w.IsOwned());
        WeaponInfo next = owned[(owned.FindIndex(w => w.ID == gun.weaponInfo.ID) + 1) % owned.Count];
        if (next.ID != gun.weaponInfo.ID) { ChangeState(PlayerState.Walk, next); }
    }

    private IEnumerator ChangeWeaponC(WeaponInfo next)
    {
        IEnumerator coroutine = gun.WalkC(this);
        while (coroutine.MoveNext()) { yield return coroutine.Current; }
        LoadGun(next);
    }

    public float GetAimDistance()
    {
        RaycastHit hit;
        return Physics.Raycast(AimRay(), out hit) ? hit.distance : 0f;
    }

    private Ray AimRay()
    {
        return realCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
    }

    public void ShowHands()
    {
        hands.active = true;
    }

    public void HideHands()
    {
        hands.active = false;
    }

    /// <summary>
    /// Aiming looks through the gun's aim point with the hand camera.
    /// </summary>
    public void AimCamera(bool aim, Transform aimTrans)
    {
        handAimCamera.enabled = aim;
        if (aim && aimTrans != null)
        {
            handAimCamera.transform.position = aimTrans.position;
            handAimCamera.transform.rotation = aimTrans.rotation;
        }
    }

    /// <summary>
    /// A shot goes to what the centre of the real camera shows, to a part of it when it passes
    /// through one; fire effects start at the gun's fire point.
    /// </summary>
    public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
    {
        switchMessage.Case(MessageType.GetShotInfo, () =>
        {
            RaycastHit hit;
            Ray ray = AimRay();
            if (Physics.Raycast(ray, out hit))
            {
                AbsItem target = hit.collider.GetComponent<AbsItem>();
                foreach (BodyPart part in hit.collider.GetComponentsInChildren<BodyPart>())
                {
                    if (part.IsHit(ray)) { target = part; }
                }
                switchMessage.result = new ShotInfo { target = target, raycastHit = hit } as T;
            }
        });
        switchMessage.Case(MessageType.GetFirePosition, () => { switchMessage.result = ((AbsGunPlayer)gun).fireTrans as T; });
        base.Handle<T>(source, switchMessage, messages);
    }

    public override IEnumerator StateEnter(ControllerFSMState state)
    {
        IEnumerator coroutine = null;
        switch (state.enumValue)
        {
            case PlayerState.Idle: coroutine = gun.IdleC(this); break;
            case PlayerState.Aim: coroutine = gun.AimC(this); break;
            case PlayerState.Fire: coroutine = gun.UseC(this); break;
            case PlayerState.Reload: coroutine = gun.ReloadC(this); break;
            case PlayerState.Walk: coroutine = ChangeWeaponC((WeaponInfo)state.messageParams[0]); break;
        }
        while (coroutine.MoveNext()) { yield return coroutine.Current; }
        if (state.enumValue == PlayerState.Reload && fsmMachine.waitForChangeStates.Count == 0)
        {
            ChangeState(AimOrIdle());
        }
    }

    public override IEnumerator StateExit(ControllerFSMState state)
    {
        if (state.enumValue == PlayerState.Walk) { return gun.WalkDoneC(this); }
        return base.StateExit(state);
    }
}
