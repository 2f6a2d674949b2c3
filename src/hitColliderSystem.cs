/*
 * Turns a shell's impact into at most one hit by adding HitCollider to the shell entity itself
 * rather than creating a new entity. For each collected shell it overlaps an unmasked sphere,
 * takes other tanks whose unscaled CharacterController circle covers enough of the blast area, and
 * hits the first one that qualifies. DaoDan shells must first qualify in the wide range, and the
 * inner attackRange then picks hurtValue or daoDanAttack. Any collider that is not another tank
 * flags the shell for destruction. UpdateHealthSystem collects entities that gain HitCollider, so
 * it then handles the shell.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using System.Globalization;
public class HitColliderSystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext gamecontext;

    public HitColliderSystem(Contexts ctx) : base(ctx.game)
    {
        gamecontext = ctx.game;
    }
    protected override void Execute(List<GameEntity> entities)
    {   
       
        // Config entry 1 for each kind is read once per batch, not per shell.
        ShellConfigure paoDanConfig = MyInfoData.getShellConfigure(1);
        MissileConfigure daoDanConfig = MyInfoData.getMissileConfigure(1);
        ShootGunConfigure sanDanConfig = MyInfoData.getShootGunConfigure(1);
        foreach (var item in entities)
        {
            switch (item.shellType.shelltype)
            {
              case ShellTypeEnum.none:
                   break;
               case ShellTypeEnum.DaoDan:
                 // Unlike the other kinds, DaoDan first tests the wide daoDan_AttackRangeComponet
                 // radius.
                 Collider[] collider = Physics.OverlapSphere(item.position.position, item.daoDan_AttackRangeComponet.value);
                    foreach (var col in collider)
                    {
                        // Tank layer only, excluding the collider with the shell's own ID;
                        // everything else goes to the else branch below and flags the shell.
                        if (col.gameObject.layer == LayerCtrl.instance.TankLayer && col.gameObject.GetEntity().iD.ID != item.iD.ID)
                        {
                                float x1 = item.position.position.x;
                                float y1 = item.position.position.z;
                                float r1 = item.daoDan_AttackRangeComponet.value;

                                float x2 = col.transform.position.x;
                                float y2 = col.transform.position.z;
                                // The target radius is not multiplied by the transform scale here.
                                float r2 = col.GetComponent<CharacterController>().radius;
				                float includeIntersetVolume = CircleIntersectSquare(x1,y1,r1,x2,y2,r2);
                                 float explosionCircle = Mathf.PI * item.daoDan_AttackRangeComponet.value* item.daoDan_AttackRangeComponet.value;
				                 // Logs both areas at error level for every candidate tank.
				                 Debug.LogError("相交面积" + includeIntersetVolume);
                                 Debug.LogError("爆炸面积" + explosionCircle);
                           
                             // The ratio is taken against the blast area only; e.g. a blast of
                             // radius 2 (area ≈ 12.57) fully containing a tank of radius 1 (≈
                             // 3.14) gives 0.25.
                             if(includeIntersetVolume / explosionCircle >= float.Parse(daoDanConfig.lHurtPrecent, CultureInfo.InvariantCulture))
                             {  
                                // Inner attackRange sphere, scanned again for every outer tank
                                // that qualifies.
                                Collider[] coli = Physics.OverlapSphere(item.position.position, item.attackRange.attackRange);
                                foreach (var collider3 in coli)
                                {
                                    if (collider3.gameObject.layer == LayerCtrl.instance.TankLayer && collider3.gameObject.GetEntity().iD.ID != item.iD.ID)
                                    {
                                            float innerX1 = item.position.position.x;
                                            float innerY1 = item.position.position.z;
                                            float innerR1 = item.attackRange.attackRange;

                                            float innerX2 = collider3.transform.position.x;
                                            float innerY2 = collider3.transform.position.z;
                                            float innerR2 = collider3.GetComponent<CharacterController>().radius;
                                            float minIntersetVolume = CircleIntersectSquare(innerX1,innerY1,innerR1,innerX2,innerY2,innerR2);
                                            float innerExplosionCircle = Mathf.PI * item.attackRange.attackRange* item.attackRange.attackRange;
                                            Debug.LogError("相交面积" + minIntersetVolume);
                                            Debug.LogError("爆炸面积" + innerExplosionCircle);
                                        
                                           // Above sHurtPercent the hit uses hurtValue, otherwise
                                           // daoDanAttack; in both cases the hasHitCollider guard
                                           // keeps only the first hit this shell receives.
                                           if(minIntersetVolume / innerExplosionCircle >= float.Parse(daoDanConfig.sHurtPercent, CultureInfo.InvariantCulture))
                                           {
                                            if(!item.hasHitCollider)
                                               item.AddHitCollider(item, collider3.gameObject.GetEntity(), item.hurtValue.hurtValue);
                                           }
                                           else
                                           {
                                            if(!item.hasHitCollider)
                                              item.AddHitCollider(item, collider3.gameObject.GetEntity(), item.daoDanAttack.value);
                                           }
                                    }
                                    else
                                    {
                                        //设置弹药销毁状态
                                        item.isDestroy = true;
                                    }

                                }
                             }
                        }
                        else
                        {
                            //设置弹药销毁状态
                            item.isDestroy = true;
                        }
                    }                    
                   break;
               case ShellTypeEnum.PaoDan:
                    // PaoDan uses one attackRange sphere and the shell config's HurtPercent.
                    Collider[] collider11 = Physics.OverlapSphere(item.position.position, item.attackRange.attackRange);
                     foreach (var col in collider11)
                    {
                        if (col.gameObject.layer == LayerCtrl.instance.TankLayer && col.gameObject.GetEntity().iD.ID != item.iD.ID)
                        {
                                float x1 = item.position.position.x;
                                float y1 = item.position.position.z;
                                float r1 = item.attackRange.attackRange;

                                float x2 = col.transform.position.x;
                                float y2 = col.transform.position.z;
                                float r2 = col.GetComponent<CharacterController>().radius;
				                  float includeIntersetVolume = CircleIntersectSquare(x1,y1,r1,x2,y2,r2);
                                 float explosionCircle = Mathf.PI * item.attackRange.attackRange* item.attackRange.attackRange;
                                 Debug.LogError("相交面积" + includeIntersetVolume);
                                 Debug.LogError("爆炸面积" + explosionCircle);
                           
                             // Below the threshold that tank gets nothing, and the shell is
                             // flagged only if some other collider in the sphere reaches the else
                             // branch.
                             if(includeIntersetVolume / explosionCircle >= float.Parse(paoDanConfig.HurtPercent, CultureInfo.InvariantCulture))
                             {  
                                 if(!item.hasHitCollider)
                                   item.AddHitCollider(item, col.gameObject.GetEntity(), item.hurtValue.hurtValue);
                             }
                        }
                        else
                        {
                            //设置弹药销毁状态
                            item.isDestroy = true;
                        }
                    }
                   break;
               case ShellTypeEnum.SanDan:
                  // SanDan follows PaoDan, using the shotgun config's HurtPercent.
                  Collider[] collider2 = Physics.OverlapSphere(item.position.position, item.attackRange.attackRange);
                    foreach (var col in collider2)
                    {
                        if (col.gameObject.layer == LayerCtrl.instance.TankLayer && col.gameObject.GetEntity().iD.ID != item.iD.ID)
                        {
                                float x1 = item.position.position.x;
                                float y1 = item.position.position.z;
                                float r1 = item.attackRange.attackRange;

                                float x2 = col.transform.position.x;
                                float y2 = col.transform.position.z;
                                float r2 = col.GetComponent<CharacterController>().radius;
				                  float includeIntersetVolume = CircleIntersectSquare(x1,y1,r1,x2,y2,r2);
                                 float explosionCircle = Mathf.PI * item.attackRange.attackRange* item.attackRange.attackRange;
                                 Debug.LogError("相交面积" + includeIntersetVolume);
                                 Debug.LogError("爆炸面积" + explosionCircle);
                           
                             if(includeIntersetVolume / explosionCircle >= float.Parse(sanDanConfig.HurtPercent, CultureInfo.InvariantCulture))
                             {  
                                 if(!item.hasHitCollider)
                                   item.AddHitCollider(item, col.gameObject.GetEntity(), item.hurtValue.hurtValue);
                             }
                        }
                        else
                        {
                            //设置弹药销毁状态
                            item.isDestroy = true;
                        }
                    }
                   break;
               default:
                   break;
            }
        }
    }
/**
  *	计算圆和圆相交部分的面积
  *
  * @return 两个圆相交部分的面积
  */
float CircleIntersectSquare(float x1, float y1,float r1, float x2, float y2, float r2)
{
    // Returns 0 when the circles are apart and the smaller area when one contains the other;
    // otherwise it returns two sectors minus the Heron kite.
    float a, b, c;
    // 两个圆相离
    float d = Mathf.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
    if (d >= r1 + r2)
    {
        return 0;
    }
    // 两个圆内含， 返回小的圆面积
    if (d <= Mathf.Abs(r1 - r2))
    {
        if (r1 <= r2)
        {
            return Mathf.PI * r1 * r1;
        }
        else
        {
            return Mathf.PI * r2 * r2;
        }
    }

    c = (d + r1 + r2) / 2;
    a = 2 * Mathf.Sqrt(c * (c - d) * (c - r1) * (c - r2));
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
    // E.g. original r1 2, r2 1, d 2: c = 2.5 and a ≈ 1.936; after the swap, 1.318 × 1 + 0.505 × 4
    // − 1.936 ≈ 1.403.
    float s = Mathf.Acos((r1 * r1 + d * d - r2 * r2) / (2 * r1 * d)) * r1 * r1 + Mathf.Acos((r2 * r2 + d * d - r1 * r1) / (2 * r2 * d)) * r2 * r2 - a;
    // 返回面积
    return s;
}
    /// <summary>
    /// Collected entities that no longer carry ShellType or ID are dropped.
    /// </summary>
    protected override bool Filter(GameEntity entity)
    {
        return entity.hasShellType && entity.hasID;
    }

    /// <summary>
    /// Fires when an entity holds all of Hit, Position, AttackRange, ShellType and ID.
    /// </summary>
    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Hit, GameMatcher.Position, GameMatcher.AttackRange, GameMatcher.ShellType, GameMatcher.ID));
    }
}
