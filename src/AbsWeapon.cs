/*
 * Base weapon holding its config, aim and recoil curves, and the renderer list that Show and Hide
 * toggle; subclasses fill the list and supply UseC, the coroutine for one use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Sniper.Core;

public abstract class AbsWeapon : AbsItem
{
    public List<Renderer> weaponRenderers;
    private WeaponInfo _weaponInfo;
    public AimCurve aimCurve;
    public RecoilCurve recoilCurve;
    public RecoilCurve recoilCurveSlow;
    public RecoilCurve recoilOffsetCurve;

    protected AbsWeapon()
    {

    }

    public WeaponInfo weaponInfo
    {
        get
        {
            return _weaponInfo;
        }

        set
        {
            _weaponInfo = value;
        }
    }

    public virtual void Show()
    {
        for (int i = 0; i < weaponRenderers.Count; i++)
        {
            // Entries can be destroyed parts; Unity's null check skips them.
            if (weaponRenderers[i] != null)
            {
                weaponRenderers[i].enabled = true;
            }
        }
    }

    public virtual void Hide()
    {
        for (int i = 0; i < weaponRenderers.Count; i++)
        {
            if (weaponRenderers[i] != null)
            {
                weaponRenderers[i].enabled = false;
            }
        }
    }

    public abstract IEnumerator UseC(AbsItem user);
}
