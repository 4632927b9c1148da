/*
 * Builds a gun from its configured parts, paints it and resolves its shots. Init clears each
 * mount, collects renderers and loads the four upgrade parts. It then schedules the paint and
 * refills the magazine. UseC spends a round, asks the user for a ShotInfo, and takes either the
 * instant path (NormalMotion) or the visible-bullet path (SlowMotion); both end in Hit, which
 * applies damage, the headshot bonus, a notify to nearby items and an optional one-time explosion.
 * Init, LoadPart and ResetPaintInfo all rebuild the shared weaponRenderers list, and subclasses
 * supply the headshot scale, stability and animation coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;

public abstract class AbsGun : AbsWeapon
{
    /// <summary>
    /// When set, UseC takes the visible-bullet path: slow recoil, OnFire, then SlowMotion with a
    /// pooled bullet.
    /// </summary>
    public bool isUseBullet;

    /// <summary>
    /// Makes the next Hit explode; Hit clears it after one explosion, so it covers a single shot.
    /// </summary>
    public bool isExplode;

    /// <summary>
    /// When set, UseC fires without decrementing current_cart, so the magazine never empties.
    /// </summary>
    public bool isUnlimit;

    /// <summary>
    /// Rounds left in the magazine; Reset refills it from weaponInfo.GetCartCurrent() and UseC
    /// spends one per shot.
    /// </summary>
    public int current_cart;

    /// <summary>
    /// Effect played by Hit on non-explosive shots, at most once per 0.1 s of real time.
    /// </summary>
    public string soundName;

    public Transform muzzleTrans;

    public Transform bodyTrans;

    public Transform scopeTrans;

    public Transform magazineTrans;

    /// <summary>
    /// First renderer found under the gun at Init; only this renderer gets the base and mask
    /// textures when a paint is applied.
    /// </summary>
    private Renderer mainRenderer;

    public float timeStep = 0.1f;

    /// <summary>
    /// A hit counts as a head hit when the target's name is a substring of this string, as tested
    /// with Contains.
    /// </summary>
    private static string sHeadName = "Bip001 Head, Dummy_head";

    /// <summary>
    /// Time.realtimeSinceStartup of the last soundName play; Hit uses it to throttle the sound.
    /// </summary>
    private float lastSoundTime;

    protected AbsGun()
    {

    }

    /// <summary>
    /// partName picks the one part that slides in with a tween, e.g. Init("scope") animates only
    /// the scope; the default "" animates none.
    /// </summary>
    public virtual void Init(string partName = "")
    {
        // Each mount loses its single old accessory before the renderer scan, so stale parts are
        // not collected.
        DestroyChild(muzzleTrans);
        DestroyChild(bodyTrans);
        DestroyChild(scopeTrans);
        DestroyChild(magazineTrans);
        mainRenderer = this.GetComponentInChildren<Renderer>();
        this.weaponRenderers.Clear();
        Renderer[] renderers = this.gameObject.GetComponentsInChildren<Renderer>();

        for (int i = 0; i < renderers.Length; i++)
        {
            var renderer = renderers[i];
            // Reading renderer.material gives the renderer its own material instance, and the
            // shader is looked up again by its own name and reassigned.
            renderer.material.shader = Shader.Find(renderer.material.shader.name);
        }

        // The list now holds only the gun's own renderers; LoadPart appends each part's renderers
        // as the part arrives.
        this.weaponRenderers.AddRange(renderers);
        this.LoadPart(muzzleTrans, weaponInfo.GetMuzzleUpgrade(), "muzzle" == partName);
        this.LoadPart(bodyTrans, weaponInfo.GetBodyUpgrade(), "body" == partName);
        this.LoadPart(scopeTrans, weaponInfo.GetScopeUpgrade(), "scope" == partName);
        this.LoadPart(magazineTrans, weaponInfo.GetMagazineUpgrade(), "magazine" == partName);
        // Both aim-curve axes use the subclass stability value; for AssaultRifle this falls
        // between 8 and 45.
        aimCurve.xScale = this.GetSta();
        aimCurve.yScale = this.GetSta();
        // The paint runs after a delay, so it scans whatever children exist at that time.
        this.ResetPaint();
        this.Reset();
    }

    /// <summary>
    /// Removes only a lone child; a mount holding zero or several children is left untouched. The
    /// child leaves the mount at once, as its destroy waits for the frame's end.
    /// </summary>
    public void DestroyChild(Transform trans)
    {
        if (trans != null && trans.childCount == 1)
        {
            Transform child = trans.GetChild(0);
            child.parent = null;
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// accessory 附件资源
    /// </summary>
    /// <param name="trans">父级transform</param>
    /// <param name="weaponUpgrade">具体配置</param>
    /// <param name="withAnim">带动画</param>
    public virtual void LoadPart(Transform trans, WeaponUpgrade weaponUpgrade, bool withAnim = false)
    {
        // An upgrade with no accessory leaves the mount untouched, including any part already on
        // it.
        if (trans != null && weaponUpgrade != null && !string.IsNullOrEmpty(weaponUpgrade.accessory))
        {
            this.DestroyChild(trans);
            // The callback receives the loaded part, or null; a null falls back to a stock prefab
            // chosen by name.
            weaponInfo.LoadWeaponPart(weaponUpgrade.accessory, go =>
            {
                if (go == null)
                {
                    // The checks run in order clip, muzzle, scope, so a name containing both
                    // "clip" and "scope" gets the clip prefab; any other name keeps go null.
                    if (weaponUpgrade.accessory.Contains("clip"))
                    {
                        go = ResourcesProvider.Instantiate<GameObject>("weapon/sniper_clip_01");
                    }
                    else if (weaponUpgrade.accessory.Contains("muzzle"))
                    {
                        go = ResourcesProvider.Instantiate<GameObject>("weapon/sniper_muzzle_01");
                    }
                    else if (weaponUpgrade.accessory.Contains("scope"))
                    {
                        go = ResourcesProvider.Instantiate<GameObject>("weapon/sniper_scope_01");
                    }
                }

                // Re-checks the mount, since it may have been destroyed before the load callback
                // ran.
                if (trans != null && go != null)
                {
                    // Parents the part at the mount origin with zero local rotation, so the mount
                    // transform alone positions it.
                    go.transform.parent = trans;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localEulerAngles = Vector3.zero;
                    Renderer[] renderers = go.GetComponentsInChildren<Renderer>();

                    for (int i = 0; i < renderers.Length; i++)
                    {
                        var renderer = renderers[i];
                        renderer.material.shader = Shader.Find(renderer.material.shader.name);
                    }

                    // Appending the part's renderers lets Show and Hide toggle this part along
                    // with the gun.
                    this.weaponRenderers.AddRange(renderers);

                    if (withAnim)
                    {
                        // The part starts 0.3 units off its mount and slides to the origin in 0.3
                        // s. Muzzle moves along z, body and scope come from above, and the
                        // magazine comes from below; any other type keeps the tween's default
                        // start.
                        TweenPosition tween = go.AddComponent<TweenPosition>();
                        tween.duration = 0.3f;

                        switch (weaponUpgrade.type)
                        {
                            case "muzzle":
                                tween.from = new Vector3(0, 0, 0.3f);
                                break;

                            case "body":
                                tween.from = new Vector3(0, 0.3f, 0);
                                break;

                            case "scope":
                                tween.from = new Vector3(0, 0.3f, 0);
                                break;

                            case "magazine":
                                tween.from = new Vector3(0, -0.3f, 0);
                                break;
                        }

                        tween.to = Vector3.zero;
                        tween.ResetToBeginning();
                        tween.enabled = true;
                    }

                    // Places the part on the Player1 layer.
                    UnityHelper.SetLayer(go.transform, LayerMask.NameToLayer("Player1"));
                }
                else
                {
                    UnityEngine.Object.Destroy(go);
                }
            });
        }
    }

    public void ResetPaint()
    {
        // A paint is used only when IsAavailable() holds; otherwise null is passed, which restores
        // the plain shaders.
        PaintInfo paintInfo = GameData.Instance.GetPaintInfoByWeapon(this.weaponInfo.ID);

        if (paintInfo != null && paintInfo.IsAavailable())
        {
            this.ResetPaintInfo(paintInfo);
        }
        else
        {
            this.ResetPaintInfo(null);
        }
    }

    /// <summary>
    /// Applies a paint by id with no availability check, e.g. to preview it.
    /// </summary>
    public void ResetPaintTemp(string paintId)
    {
        PaintInfo paintInfo = GameData.Instance.GetPaintInfo(paintId);
        this.ResetPaintInfo(paintInfo);
    }

    //初始化换肤
    public void ResetPaintInfo(PaintInfo paintInfo)
    {
        // The body runs through the Handler after 0.3 s; the paint argument is captured, so a
        // later call schedules a separate pass.
        SingletonScript<Handler>.Instance.HandleDelay(() =>
        {
            if (paintInfo != null)
            {
                WeaponUpgrade muzzleUpgrade = weaponInfo.GetMuzzleUpgrade();
                WeaponUpgrade bodyUpgrade = weaponInfo.GetBodyUpgrade();
                WeaponUpgrade scopeUpgrade = weaponInfo.GetScopeUpgrade();
                WeaponUpgrade magazineUpgrade = weaponInfo.GetMagazineUpgrade();
                this.weaponRenderers.Clear();
                Renderer[] renderers = this.GetComponentsInChildren<Renderer>();

                for (int i = 0; i < renderers.Length; i++)
                {
                    Renderer renderer = renderers[i];
                    // isAcce is true when the renderer's name is not part of the gun object's name
                    // and the paint's accessory list contains none of the four mounted
                    // accessories. For example, a renderer named "gun" under "gun_01" is never
                    // treated as an accessory, and neither is any renderer once the paint lists a
                    // mounted accessory.
                    bool isAcce = !this.gameObject.name.Contains(renderer.name) && ((string.IsNullOrEmpty(muzzleUpgrade.accessory) || !paintInfo.accessory.Contains(muzzleUpgrade.accessory))
                                 && (string.IsNullOrEmpty(bodyUpgrade.accessory) || !paintInfo.accessory.Contains(bodyUpgrade.accessory))
                                 && (string.IsNullOrEmpty(scopeUpgrade.accessory) || !paintInfo.accessory.Contains(scopeUpgrade.accessory))
                                 && (string.IsNullOrEmpty(magazineUpgrade.accessory) || !paintInfo.accessory.Contains(magazineUpgrade.accessory)));

                    // Materials whose name contains "_cm_" are never decaled.
                    if (paintInfo != null && !isAcce && !renderer.material.name.Contains("_cm_"))
                    {
                        // Switches to the Decal variant of the shader by appending "Decal" unless
                        // the name already contains it, e.g. "Weapon" becomes "WeaponDecal".
                        string shaderName = renderer.material.shader.name.Contains("Decal") ? renderer.material.shader.name : renderer.material.shader.name + "Decal";
                        renderer.material.shader = Shader.Find(shaderName);
                        // A res_id with a dot is passed as is and loads asynchronously; one
                        // without is prefixed with "decal/" and loaded from Resources.
                        LoadTexture(renderer.material, "_DecalTex", paintInfo.res_id.Contains(".") ? paintInfo.res_id : "decal/" + paintInfo.res_id);

                        if (renderer == this.mainRenderer)
                        {
                            bool isLoadMask = false;

                            // Every partAsNames entry containing "base_texture" or "mask" loads
                            // its texture, named from the entry and model_id; if no mask entry
                            // exists, the default "mask/<model_id>_mask" is used.
                            for (int j = 0; j < weaponInfo.partAsNames.Length; j++)
                            {
                                string partAsName = this.weaponInfo.partAsNames[j];

                                if (partAsName.Contains("base_texture"))
                                {
                                    LoadTexture(renderer.material, "_MainTex", partAsName + "." + weaponInfo.model_id + "_base");
                                }
                                else if (partAsName.Contains("mask"))
                                {
                                    LoadTexture(renderer.material, "_MaskTex", partAsName + "." + weaponInfo.model_id + "_mask");
                                    isLoadMask = true;
                                }
                            }

                            if (!isLoadMask)
                            {
                                LoadTexture(renderer.material, "_MaskTex", "mask/" + weaponInfo.model_id + "_mask");
                            }
                        }
                    }

                    // Every renderer, painted or not, has its shader looked up again by name,
                    // including the Decal variant just set.
                    renderer.material.shader = Shader.Find(renderer.material.shader.name);
                }

                // The list is rebuilt from the children present now, including parts loaded since
                // Init.
                this.weaponRenderers.AddRange(renderers);
            }
            else
            {
                this.weaponRenderers.Clear();
                Renderer[] renderers = this.GetComponentsInChildren<Renderer>();

                for (int i = 0; i < renderers.Length; i++)
                {
                    Renderer renderer = renderers[i];
                    renderer.material.shader = Shader.Find(renderer.material.shader.name);
                }

                this.weaponRenderers.AddRange(renderers);
            }
        },0.3f, true);
    }

    public void LoadTexture(Material mat, string propName, string id)
    {
        if (id.Contains("."))
        {
            Debug.Log(id);
            ResourcesProvider.LoadAsync<Texture2D>("r://" + id, (Texture2D texture2d) =>
            {
                if (texture2d != null)
                {
                    mat.SetTexture(propName, texture2d);
                }
            });
        }
        else
        {
            Texture2D texture2d = Resources.Load(id) as Texture2D;

            if (texture2d != null)
            {
                mat.SetTexture(propName, texture2d);
            }
        }
    }

    public virtual void Reset()
    {
        // Without weaponInfo, current_cart keeps its old value.
        if (weaponInfo != null)
        {
            this.current_cart = weaponInfo.GetCartCurrent();
        }
    }

    public virtual bool IsAvailable()
    {
        return this.current_cart > 0;
    }

    /// <summary>
    /// Compares against the raw weaponInfo.cart, while Reset refills from GetCartCurrent().
    /// </summary>
    public virtual bool IsFull()
    {
        return this.current_cart >= weaponInfo.cart;
    }

    public override IEnumerator UseC(AbsItem user)
    {
        // With an empty magazine the coroutine ends at once, with no shot or effects.
        if (this.IsAvailable())
        {
            if (!isUnlimit)
            {
                this.current_cart--;
            }

            // The user supplies the shot by message; with no ShotInfo or no target, the round is
            // spent but nothing fires, not even OnFire.
            ShotInfo shotInfo = user.Handle<ShotInfo>(this, MessageType.GetShotInfo);

            if (shotInfo != null && shotInfo.target != null)
            {
                if (!isUseBullet)
                {
                    this.NormalMotion(user, shotInfo);
                }
                else
                {
                    // On the bullet path, recoil and OnFire run here before SlowMotion; on the
                    // instant path, NormalMotion runs them after resolving the hit.
                    this.recoilCurveSlow.Fire();
                    this.OnFire(user, shotInfo);

                    this.SlowMotion(user, shotInfo, true);
                }
            }

            yield break;
        }
    }

    public void NormalMotion(AbsItem user, ShotInfo shotInfo)
    {
        try
        {
            bool isLastShot = false;

            try
            {
                // Asks the target whether this damage would be lethal. A head hit asks with damage
                // × GetHeadShotScale() truncated to int, e.g. 45 × 2.0 = 90. If the query throws,
                // isLastShot stays false and the shot still goes on.
                isLastShot = shotInfo.target.Handle<SWValue<bool>>(this, MessageType.IsLastShot, sHeadName.Contains(shotInfo.target.name) ? (int)(this.weaponInfo.GetDamageCurrent() * this.GetHeadShotScale()) : this.weaponInfo.GetDamageCurrent()).value;

                if (isLastShot)
                {
                    // The kill counters are keyed on the player controller's current gun type, not
                    // on this instance; st_quick_killed counts every kill predicted here.
                    if (GameManager.Instance.playerController.gun is SniperRifle)
                    {
                        Singleton<GameContext>.Instance.st_sniper_killed++;
                    }
                    else if (GameManager.Instance.playerController.gun is AssaultRifle)
                    {
                        Singleton<GameContext>.Instance.st_assault_killed++;
                    }
                    else if (GameManager.Instance.playerController.gun is Pistol)
                    {
                        Singleton<GameContext>.Instance.st_pistol_killed++;
                    }

                    Singleton<GameContext>.Instance.st_quick_killed++;
                }
            }
            catch (Exception)
            {
            }

            bool isLastTarget = SingletonScript<SpawnManager>.Instance.IsLastTarget(shotInfo.target);

            // A lethal head hit on the last target gets slow motion and a HidePlayingEvent. On a
            // spawn item tagged "Target" it drops timeScale to 0.2, schedules a reset to 1 after
            // 0.2 s, and then hits. Any other head kill simply hits.
            if (sHeadName.Contains(shotInfo.target.name) && isLastShot)
            {
                if (isLastTarget)
                {
                    this.SlowMotion(user, shotInfo, false);
                    Singleton<DoodleLegion>.Instance.EventPost(new HidePlayingEvent());
                }
                else if (shotInfo.target is AbsSpawnItem && "Target".Equals((shotInfo.target as AbsSpawnItem).spawnInfo.tag))  /// 如果是靶子
                {
                    Time.timeScale = 0.2f;
                    SingletonScript<Handler>.Instance.HandleDelay(() =>
                    {
                        Time.timeScale = 1;
                    },0.2f);
                    this.Hit(shotInfo);
                }
                else
                {
                    this.Hit(shotInfo);
                }
            }
            else
            {
                // A lethal body hit on the last target also gets slow motion; every other shot
                // goes straight to Hit.
                if (isLastShot && isLastTarget)
                {
                    this.SlowMotion(user, shotInfo, false);
                    Singleton<DoodleLegion>.Instance.EventPost(new HidePlayingEvent());
                }
                else
                {
                    this.Hit(shotInfo);
                }
            }

            // Recoil and OnFire come after the hit is resolved; since the outer catch swallows
            // errors, a throw above skips them.
            recoilCurve.Fire();

            if (recoilOffsetCurve != null)
            {
                recoilOffsetCurve.Fire();
            }

            this.OnFire(user, shotInfo);
        }
        catch (Exception)
        {
        }
    }

    public void SlowMotion(AbsItem user, ShotInfo shotInfo, bool showBullet)
    {
        try
        {
            if (showBullet)
            {
                // Without a pooled bullet this branch does nothing, so the shot deals no damage.
                var bulletItem = BulletRecycle.Instance.Retain();

                if (bulletItem != null)
                {
                    Transform firePosition = user.Handle<Transform>(this, MessageType.GetFirePosition);
                    bulletItem.comp.transform.position = firePosition.position;
                    bulletItem.comp.transform.rotation = firePosition.rotation;
                    bulletItem.comp.transform.LookAt(shotInfo.raycastHit.point);
                    // The speed makes the bullet cover the distance in 0.1 s, e.g. 50 units gives
                    // 500; this matches the 0.1 s delay before Hit.
                    bulletItem.comp.velocity.z = Vector3.Distance(firePosition.position, shotInfo.raycastHit.point) / 0.1f;
                    bulletItem.comp.recycleItem = bulletItem;
                    bulletItem.comp.Shoot(this.weaponInfo.GetDamageCurrent());
                    SingletonScript<SoundManager>.Instance.PlayEffect("bullet_time");           /// 慢镜头音效

                    // For the last target, the bullet's own Hit and the timeScale reset wait 0.4 s
                    // instead of 0.3 s; this branch only restores timeScale and never lowers it.
                    if (SingletonScript<SpawnManager>.Instance.IsLastTarget(shotInfo.target))
                    {
                        SingletonScript<Handler>.Instance.HandleDelay(() =>
                        {
                            this.Hit(shotInfo);
                        },0.1f);

                        SingletonScript<Handler>.Instance.HandleDelay(() =>
                        {
                            if (bulletItem != null)
                            {
                                bulletItem.comp.Hit();
                            }
                            Time.timeScale = 1;
                        },0.4f);
                    }
                    else
                    {
                        SingletonScript<Handler>.Instance.HandleDelay(()=>
                        {
                            this.Hit(shotInfo);
                        },0.1f);

                        SingletonScript<Handler>.Instance.HandleDelay(() =>
                        {
                            if (bulletItem != null)
                            {
                                bulletItem.comp.Hit();
                            }

                            Time.timeScale = 1;
                        },0.3f);
                    }
                }
            }
            else
            {
                // Without a bullet, time runs at 0.1 while Hit applies immediately, and the scale
                // returns to 1 after 0.3 s.
                Time.timeScale = 0.1f;
                this.Hit(shotInfo);

                SingletonScript<Handler>.Instance.HandleDelay(() =>
                {
                    Time.timeScale = 1;
                },0.3f);
            }
        }
        catch (Exception)
        {
        }
    }

    public void Hit(ShotInfo shotInfo)
    {
        try
        {
            // The sound throttle uses real time, so it still works while timeScale is reduced.
            if (!isExplode && Time.realtimeSinceStartup - lastSoundTime > 0.1f)
            {
                lastSoundTime = Time.realtimeSinceStartup;
                SingletonScript<SoundManager>.Instance.PlayEffect(soundName);
            }

            int damage = this.weaponInfo.GetDamageCurrent();

            // The headshot bonus applies only when the scaled damage is predicted lethal. For
            // example, with damage 40 and scale 2, the target is asked about 80; if it would
            // survive, it takes plain 40 and no headshot event is posted.
            if (sHeadName.Contains(shotInfo.target.name) && shotInfo.target.Handle<SWValue<bool>>(this, MessageType.IsLastShot, (int)(damage * this.GetHeadShotScale())).value)
            {
                shotInfo.target.Handle(this, MessageType.OnDamage, (int)(damage * this.GetHeadShotScale()));

                if (!isExplode)
                {
                    SingletonScript<SoundManager>.Instance.PlayEffect("headshot");
                }

                Singleton<DoodleLegion>.Instance.EventPost(new HeadShotEvent());
                Singleton<GameContext>.Instance.og_headshot_count++;
                Singleton<GameContext>.Instance.st_headshot_total++;
            }
            else
            {
                shotInfo.target.Handle(this, MessageType.OnDamage, damage);
            }

            shotInfo.target.Handle(this, MessageType.OnHit, shotInfo.raycastHit.point, shotInfo.raycastHit.normal);
            // Every AbsItem within 20 units, the target included, gets OnNotify; each is guarded
            // so one failing item does not stop the rest.
            Collider[] colliders = Physics.OverlapSphere(shotInfo.raycastHit.point, 20f);

            for (int i = 0; i < colliders.Length; i++)
            {
                try
                {
                    AbsItem item = colliders[i].gameObject.GetComponent<AbsItem>();

                    if (item != null)
                    {
                        item.Handle(this, MessageType.OnNotify);
                    }
                }
                catch (Exception)
                {
                }
            }

            if (isExplode)
            {
                SingletonScript<SoundManager>.Instance.PlayEffect("explode");
                // Cleared before the blast, so only one shot explodes per arming.
                isExplode = false;

                colliders = Physics.OverlapSphere(shotInfo.raycastHit.point, 5);
                SingletonScript<EffectManager>.Instance.Play("FX_Explosion_01", shotInfo.raycastHit.point, Vector3.zero, null, 1f);

                for (int i = 0; i < colliders.Length; i++)
                {
                    try
                    {
                        AbsItem item = colliders[i].gameObject.GetComponent<AbsItem>();

                        if (item != null)
                        {
                            // Items within 5 units get base damage without the headshot scale;
                            // those predicted to die first get OnExplode. The main target can be
                            // damaged a second time here.
                            if (item.Handle<SWValue<bool>>(this, MessageType.IsLastShot, this.weaponInfo.GetDamageCurrent()).value)
                            {
                                item.Handle(this, MessageType.OnExplode);
                            }

                            item.Handle(this, MessageType.OnDamage, this.weaponInfo.GetDamageCurrent());
                            item.Handle(this, MessageType.OnHit, shotInfo.raycastHit.point, shotInfo.raycastHit.normal);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Resets the skill button sprite on the play panel to "bn_skill_01" after the
                // explosion.
                SingletonScript<NGUIManager>.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UISprite>("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").spriteName = "bn_skill_01";
                SingletonScript<NGUIManager>.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UIImageButton>("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").normalSprite = "bn_skill_01";
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Multiplier used both in the lethal checks and in head damage.
    /// </summary>
    public abstract float GetHeadShotScale();

    /// <summary>
    /// Stability value that Init copies into both aim-curve scales.
    /// </summary>
    public abstract float GetSta();

    public abstract IEnumerator IdleC(AbsItem user);

    public abstract IEnumerator AimC(AbsItem user);

    public abstract IEnumerator ReloadC(AbsItem user);

    public abstract IEnumerator WalkC(AbsItem user);

    public abstract IEnumerator WalkDoneC(AbsItem user);

    /// <summary>
    /// Runs the shot's visual effects; UseC or NormalMotion calls it once per fired round that has
    /// a target.
    /// </summary>
    public abstract void OnFire(AbsItem user, ShotInfo shotInfo);

    /// <summary>
    /// Scales an input delta by field of view; AssaultRifle divides it by 1 + fov.
    /// </summary>
    public abstract Vector2 GetDelta(Vector2 delta, float fov);
}
