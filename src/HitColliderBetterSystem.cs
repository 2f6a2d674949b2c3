/*
 * Turns shell impacts into damage. For each collected shell it finds tank and wood colliders
 * around the shell and measures how much each target's CharacterController circle overlaps the
 * blast circle on the XZ plane, using CircleIntersectSquare. It compares that overlap with a
 * percentage from config entry 1 for the shell kind, creates one new entity carrying a HitCollider
 * for every target it hits, and flags the shell for destruction. DaoDan shells use two radii and
 * two thresholds to choose between hurtValue and daoDanAttack, while PaoDan and SanDan use one of
 * each. ShowCritUI then floats crit text over each target, and all scratch values are fields
 * shared across the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using System.Globalization;

public class HitColliderBetterSystem : ReactiveSystem<GameEntity>
{
    /// <summary>
    /// Game context that receives the new HitCollider entities.
    /// </summary>
    private readonly GameContext gamecontext;

    /// <summary>
    /// Candidate targets from the outer DaoDan pass; this field is reused for every shell.
    /// </summary>
    List<GameEntity> hits = new List<GameEntity>();

    public HitColliderBetterSystem(Contexts ctx) : base(ctx.game)
    {
        gamecontext = ctx.game;
    }

    /// <summary>
    /// Config entry 1 for each shell kind, reloaded per shell in Execute. Its percentage strings
    /// are parsed with the invariant culture, so a decimal point is expected on any device locale,
    /// and an unparsable value throws.
    /// </summary>
    ShellConfigure paoDanConfig;
    MissileConfigure daoDanConfig;
    ShootGunConfigure sanDanConfig;
    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            // Cleared here because only the DaoDan case fills the list and the list outlives each
            // iteration.
            hits.Clear();
            paoDanConfig = MyInfoData.getShellConfigure(1);
            daoDanConfig = MyInfoData.getMissileConfigure(1);
            sanDanConfig = MyInfoData.getShootGunConfigure(1);
            // Only the three shell kinds below act; none and any other value leave the shell with
            // no hits and without the destroy flag.
            switch (item.shellType.shelltype)
            {
                case ShellTypeEnum.none:
                    break;
                case ShellTypeEnum.DaoDan:
                    // Outer DaoDan pass: the wide daoDan_AttackRangeComponet sphere, limited to
                    // TankMask, gathers candidates that get daoDanAttack unless the inner pass
                    // handles them first.
                    collider1 = Physics.OverlapSphere(item.position.position, item.daoDan_AttackRangeComponet.value, LayerCtrl.instance.TankMask);
                    foreach (var col in collider1)
                    {
                        // Only tank and wood layers count; any other layer inside TankMask is
                        // ignored.
                        if (col.gameObject.layer == LayerCtrl.instance.TankLayer
                            || col.gameObject.layer == LayerCtrl.instance.WoodLayer)
                        {
                            // Skips the collider whose entity carries the shell's own ID.
                            if (col.gameObject.GetEntity().iD.ID == item.iD.ID)
                            {
                                //自己
                            }
                            else
                            {
                                //障碍物
                                ray = new Ray(item.position.position, col.gameObject.GetEntity().position.position - item.position.position);
                                // Occlusion test: a ray from the shell toward the target entity's
                                // position, capped at that distance, against tanks and scenery.
                                // The outcome is read through hit.collider below.
                                Physics.Raycast(ray, out hit, Vector3.Distance(item.position.position, col.gameObject.GetEntity().position.position), LayerCtrl.instance.TankMask | LayerCtrl.instance.SceneMask);
                                // Both points take the target controller's center.y as height, so
                                // dis is the horizontal distance between shell and target.
                                shellPos = new Vector3(item.position.position.x, col.GetComponent<CharacterController>().center.y, item.position.position.z);
                                tankPos = new Vector3(col.gameObject.GetEntity().position.position.x, col.GetComponent<CharacterController>().center.y, col.gameObject.GetEntity().position.position.z);
                                dis = Vector3.Distance(shellPos, tankPos);
                                // When scenery is the first thing the ray meets, the target still
                                // counts only if the shell lies within its scaled radius; e.g.
                                // radius 0.5 at scale 2 gives 1, so a wall blocks any shell more
                                // than 1 unit away horizontally.
                                if (hit.collider != null && hit.collider.gameObject.layer == LayerCtrl.instance.SceneLayer)
                                {
                                    if (dis > col.GetComponent<CharacterController>().radius * col.transform.localScale.x)
                                    {
                                        continue;
                                    }
                                }

                                // Lens area between the blast circle and the target circle, with
                                // the target radius scaled by localScale.x.
                                includeCircle1 = CircleIntersectSquare(item.position.position.x, item.position.position.z, item.daoDan_AttackRangeComponet.value, col.transform.position.x, col.transform.position.z, col.GetComponent<CharacterController>().radius * col.transform.localScale.x);
                                explosionCircle1 = Mathf.PI * item.daoDan_AttackRangeComponet.value * item.daoDan_AttackRangeComponet.value;
                                tankCircle1 = Mathf.PI * col.GetComponent<CharacterController>().radius * col.GetComponent<CharacterController>().radius * col.transform.localScale.x * col.transform.localScale.x;
                                // A target qualifies when the overlap covers at least lHurtPrecent
                                // of either its own circle or the blast circle; e.g. both radii 1
                                // with centers 1 apart overlap by about 1.228 of 3.142, a ratio
                                // near 0.39 that passes 0.3.
                                if (includeCircle1 / tankCircle1 >= float.Parse(daoDanConfig.lHurtPrecent, CultureInfo.InvariantCulture) || (includeCircle1 / explosionCircle1 >= float.Parse(daoDanConfig.lHurtPrecent, CultureInfo.InvariantCulture)))
                                {
                                    hits.Add(col.gameObject.GetEntity());
                                }
                            }
                        }
                    }
                    // The inner pass and every DaoDan hit happen only when the outer pass found at
                    // least one candidate.
                    if (hits.Count > 0)
                    {
                        // Inner DaoDan pass over attackRange with no layer mask, so colliders
                        // without an entity are skipped first; no occlusion raycast is repeated
                        // here.
                        collider = Physics.OverlapSphere(item.position.position, item.attackRange.attackRange);
                        foreach (var other in collider)
                        {
                            if (!other.gameObject.HasEntity())
                            {
                                continue;
                            }
                            if (other.gameObject.layer == LayerCtrl.instance.TankLayer
                        || other.gameObject.layer == LayerCtrl.instance.WoodLayer)
                            {
                                if (other.gameObject.GetEntity().iD.ID == item.iD.ID)
                                {
                                    //自己
                                }
                                else
                                {
                                    // Every tank or wood entity in this sphere gets a hit. The
                                    // overlap against sHurtPercent only picks the amount:
                                    // hurtValue with crit source 0 when it passes, daoDanAttack
                                    // with crit source 1 otherwise.
                                    includeCircle = CircleIntersectSquare(item.position.position.x, item.position.position.z, item.attackRange.attackRange, other.transform.position.x, other.transform.position.z, other.GetComponent<CharacterController>().radius * other.transform.localScale.x);
                                    explosionCircle = Mathf.PI * item.attackRange.attackRange * item.attackRange.attackRange;
                                    tankCircle = Mathf.PI * other.GetComponent<CharacterController>().radius * other.GetComponent<CharacterController>().radius * other.transform.localScale.x * other.transform.localScale.x;
                                    if (includeCircle / tankCircle >= float.Parse(daoDanConfig.sHurtPercent, CultureInfo.InvariantCulture) || (includeCircle / explosionCircle >= float.Parse(daoDanConfig.sHurtPercent, CultureInfo.InvariantCulture)))
                                    {
                                        GameEntity e = gamecontext.CreateEntity();
                                        e.AddHitCollider(item, other.gameObject.GetEntity(), item.hurtValue.hurtValue);
                                        // Removing the target from hits keeps the final loop from
                                        // giving it a second hit.
                                        if (hits.Contains(other.gameObject.GetEntity()))
                                        {
                                            hits.Remove(other.gameObject.GetEntity());
                                        }
                                        ShowCritUI(item, other.gameObject, 0);
                                    }
                                    else
                                    {
                                        GameEntity e = gamecontext.CreateEntity();
                                        e.AddHitCollider(item, other.gameObject.GetEntity(), item.daoDanAttack.value);
                                        if (hits.Contains(other.gameObject.GetEntity()))
                                        {
                                            hits.Remove(other.gameObject.GetEntity());
                                        }
                                        ShowCritUI(item, other.gameObject, 1);
                                    }
                                }
                            }
                        }
                        // Outer-pass candidates the inner pass did not reach receive daoDanAttack.
                        foreach (var hit in hits)
                        {
                            GameEntity e = gamecontext.CreateEntity();
                            e.AddHitCollider(item, hit, item.daoDanAttack.value);
                            ShowCritUI(item, hit.gameObject.gameObject, 1);
                        }
                    }
                    // The shell is destroyed whether or not anything was hit.
                    item.isDestroy = true;
                    break;
                case ShellTypeEnum.PaoDan:
                    // PaoDan uses one attackRange sphere, the same occlusion rule as DaoDan and
                    // the shell config's HurtPercent.
                    collider2 = Physics.OverlapSphere(item.position.position, item.attackRange.attackRange, LayerCtrl.instance.TankMask);
                    foreach (var col in collider2)
                    {
                        if (col.gameObject.layer == LayerCtrl.instance.TankLayer || col.gameObject.layer == LayerCtrl.instance.WoodLayer)
                        {
                            if (col.gameObject.GetEntity().iD.ID == item.iD.ID)
                            {
                                //自己
                            }
                            else
                            {
                                ray = new Ray(item.position.position, col.gameObject.GetEntity().position.position - item.position.position);
                                Physics.Raycast(ray, out hit, Vector3.Distance(item.position.position, col.gameObject.GetEntity().position.position), LayerCtrl.instance.TankMask | LayerCtrl.instance.SceneMask);
                                shellPos = new Vector3(item.position.position.x, col.GetComponent<CharacterController>().center.y, item.position.position.z);
                                tankPos = new Vector3(col.gameObject.GetEntity().position.position.x, col.GetComponent<CharacterController>().center.y, col.gameObject.GetEntity().position.position.z);
                                dis = Vector3.Distance(shellPos, tankPos);
                                if (hit.collider != null && hit.collider.gameObject.layer == LayerCtrl.instance.SceneLayer)
                                {
                                    if (dis > col.GetComponent<CharacterController>().radius * col.transform.localScale.x)
                                    {
                                        continue;
                                    }
                                }
                                //障碍物
                                includeCircle = CircleIntersectSquare(item.position.position.x, item.position.position.z, item.attackRange.attackRange, col.transform.position.x, col.transform.position.z, col.GetComponent<CharacterController>().radius * col.transform.localScale.x);
                                explosionCircle = Mathf.PI * item.attackRange.attackRange * item.attackRange.attackRange;
                                tankCircle = Mathf.PI * col.GetComponent<CharacterController>().radius * col.GetComponent<CharacterController>().radius * col.transform.localScale.x * col.transform.localScale.x;
                                // Same either-circle ratio test as DaoDan, against HurtPercent.
                                if (includeCircle / tankCircle >= float.Parse(paoDanConfig.HurtPercent, CultureInfo.InvariantCulture) || (includeCircle / explosionCircle >= float.Parse(paoDanConfig.HurtPercent, CultureInfo.InvariantCulture)))
                                {
                                    GameEntity e = gamecontext.CreateEntity();
                                    // In guidance mode the hit is a fixed 1000 instead of
                                    // hurtValue, and the OnKillAi guidance event is raised.
                                    if(!GlobalPersistanceData.isGuidance)
                                    {
                                        e.AddHitCollider(item, col.gameObject.GetEntity(), item.hurtValue.hurtValue);
                                    }
                                    else
                                    {
                                        e.AddHitCollider(item, col.gameObject.GetEntity(), 1000f);
                                        GameEvent.evtGameGuidance.Invoke(GuidanceState.OnKillAi);
                                    }
                                   
                                    ShowCritUI(item, col.gameObject, 0);
                                }
                            }
                        }
                    }
                    item.isDestroy = true;
                    break;
                case ShellTypeEnum.SanDan:
                    // SanDan repeats the PaoDan logic with the shotgun config's HurtPercent and no
                    // guidance branch.
                    collider3 = Physics.OverlapSphere(item.position.position, item.attackRange.attackRange, LayerCtrl.instance.TankMask);
                    foreach (var col in collider3)
                    {
                        if (col.gameObject.layer == LayerCtrl.instance.TankLayer || col.gameObject.layer == LayerCtrl.instance.WoodLayer)
                        {
                            if (col.gameObject.GetEntity().iD.ID == item.iD.ID)
                            {
                                //自己
                            }
                            else
                            {
                                ray = new Ray(item.position.position, col.gameObject.GetEntity().position.position - item.position.position);
                                Physics.Raycast(ray, out hit, Vector3.Distance(item.position.position, col.gameObject.GetEntity().position.position), LayerCtrl.instance.TankMask | LayerCtrl.instance.SceneMask);
                                shellPos = new Vector3(item.position.position.x, col.GetComponent<CharacterController>().center.y, item.position.position.z);
                                tankPos = new Vector3(col.gameObject.GetEntity().position.position.x, col.GetComponent<CharacterController>().center.y, col.gameObject.GetEntity().position.position.z);
                                dis = Vector3.Distance(shellPos, tankPos);
                                if (hit.collider != null && hit.collider.gameObject.layer == LayerCtrl.instance.SceneLayer)
                                {
                                    if (dis > col.GetComponent<CharacterController>().radius * col.transform.localScale.x)
                                    {
                                        continue;
                                    }
                                }
                                //障碍物
                                includeCircle = CircleIntersectSquare(item.position.position.x, item.position.position.z, item.attackRange.attackRange, col.transform.position.x, col.transform.position.z, col.GetComponent<CharacterController>().radius * col.transform.localScale.x);
                                explosionCircle = Mathf.PI * item.attackRange.attackRange * item.attackRange.attackRange;
                                tankCircle = Mathf.PI * col.GetComponent<CharacterController>().radius * col.GetComponent<CharacterController>().radius * col.transform.localScale.x * col.transform.localScale.x;
                                if (includeCircle / tankCircle >= float.Parse(sanDanConfig.HurtPercent, CultureInfo.InvariantCulture) || (includeCircle / explosionCircle >= float.Parse(sanDanConfig.HurtPercent, CultureInfo.InvariantCulture)))
                                {
                                    GameEntity e = gamecontext.CreateEntity();
                                    e.AddHitCollider(item, col.gameObject.GetEntity(), item.hurtValue.hurtValue);
                                    ShowCritUI(item, col.gameObject, 0);
                                }
                            }
                        }
                    }
                    item.isDestroy = true;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Shows "-value" over the target when the shell carries the value for critSource, where 0
    /// reads crit and 1 reads daoDanCrit. A value missing for the requested source, or a null
    /// object, shows nothing.
    /// </summary>
    void ShowCritUI(GameEntity entityhit, GameObject go, int critSource)
    {
        if (!entityhit.hasCrit && !entityhit.hasDaoDanCrit || go == null)
        { return; }
        if (critSource == 0 && entityhit.hasCrit)
        {
            // Random.Range with int bounds excludes the maximum, so it yields 0 or 1 and each
            // float direction is picked half the time.
            if (UnityEngine.Random.Range(0, 2) == 1)
            {
                bl_HUDText.instance.NewImage("-" + entityhit.crit.crit.ToString(), go.transform, Color.red, 1 * 8, 20, -1f, 1.5f, bl_Guidance.Up);
            }
            else
            {
                bl_HUDText.instance.NewImage("-" + entityhit.crit.crit.ToString(), go.transform, Color.red, 1 * 8, 20, -1f, 1.5f, bl_Guidance.Down);
            }
        }
        else if (critSource == 1 && entityhit.hasDaoDanCrit)
        {
            if (UnityEngine.Random.Range(0, 2) == 1)
            {
                bl_HUDText.instance.NewImage("-" + entityhit.daoDanCrit.value.ToString(), go.transform, Color.red, 1 * 8, 20, -1f, 1.5f, bl_Guidance.Up);
            }
            else
            {
                bl_HUDText.instance.NewImage("-" + entityhit.daoDanCrit.value.ToString(), go.transform, Color.red, 1 * 8, 20, -1f, 1.5f, bl_Guidance.Down);
            }
        }
    }

/// <summary>
/// Returns the area shared by two circles with centers (x1,y1) and (x2,y2) and radii r1 and r2;
/// callers pass XZ coordinates.
/// </summary>
float CircleIntersectSquare(float x1, float y1,float r1, float x2, float y2, float r2)
{
    float a, b, c;
    // 两个圆相离
    float dis = Mathf.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
    // Centers at least r1 + r2 apart share nothing; e.g. dis 5 with radii 2 and 3 returns 0.
    if (dis >= r1 + r2)
    {
        return 0;
    }
    // 两个圆内含， 返回小的圆面积
    if (dis <= Mathf.Abs(r1 - r2))
    {
        // One circle lies inside the other; e.g. dis 0.5, r1 3 and r2 1 return the smaller area, π
        // ≈ 3.14.
        if (r1 <= r2)
        {
            return Mathf.PI * r1 * r1;
        }
        else
        {
            return Mathf.PI * r2 * r2;
        }
    }

    // c is the half-perimeter of the triangle with sides dis, r1 and r2 (both centers and one
    // crossing point); Heron's formula gives its area, which is doubled in a to cover the kite
    // through both crossing points.
    c = (dis + r1 + r2) / 2;
    a = 2 * Mathf.Sqrt(c * (c - dis) * (c - r1) * (c - r2));
    if (r1 > r2)
    {
        b = x1;
        x1 = x2;
        x2 = b;
        b = y1;
        y1 = y2;
        y2 = b;
        b = r1;
        r1 = r2;
        r2 = b;
    }
    // Each Acos is, by the law of cosines, half the central angle of the shared chord, so angle
    // times radius squared is that circle's sector; the two sectors minus the kite give the lens.
    // E.g. radii 1 and dis 1: 2 × 1.047 − 0.866 ≈ 1.228.
    float s = Mathf.Acos((r1 * r1 + dis * dis - r2 * r2) / (2 * r1 * dis)) * r1 * r1 + Mathf.Acos((r2 * r2 + dis * dis - r1 * r1) / (2 * r2 * dis)) * r2 * r2 - a;
    // 返回面积
    return s;
}
    /// <summary>
    /// Collected entities that have lost ShellType or ID since collection are dropped.
    /// </summary>
    protected override bool Filter(GameEntity entity)
    {
        return entity.hasShellType && entity.hasID;
    }

    /// <summary>
    /// Fires when an entity holds all of Hit, Position, AttackRange, ShellType and ID; the DaoDan
    /// path also reads daoDan_AttackRangeComponet, hurtValue and daoDanAttack.
    /// </summary>
    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Hit, GameMatcher.Position, GameMatcher.AttackRange, GameMatcher.ShellType, GameMatcher.ID));
    }

    /// <summary>
    /// Scratch fields shared by every case of Execute; each is written before it is read within one
    /// target's iteration.
    /// </summary>
    Ray ray;
    RaycastHit hit;
    Vector3 shellPos;
    Vector3 tankPos;
    float dis;

    float includeCircle1;
    float explosionCircle1;
    Collider[] collider1;
    float tankCircle1;
    
    Collider[] collider;
    float includeCircle;
    float explosionCircle;
    float tankCircle;

    Collider[] collider2;

    Collider[] collider3;
}
