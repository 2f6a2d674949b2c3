/*
 * Runs three tank skills from input entities. Each frame, every tank with SkillType and
 * SkillPutDown is paired with each InputSkill entity whose inputID matches its ID. That entity's
 * flags pick speed-up, charge and shield, configured by its level. In each skill, SkillPutDown Up
 * with a spent tick sets the tick to the cooldown in frames and applies the effect. Each call then
 * lowers a running tick by one and ends the effect once the tick reaches (cd − time) × FPS. The
 * cooldown lives on the input entity and only ticks while a tank matches it.
 */
using Entitas;
using UnityEngine;
using System.Globalization;

public class SkillInputSystem : IInitializeSystem, IExecuteSystem
{

    readonly InputContext ctx;
    readonly GameContext gamectx;
    private IGroup<GameEntity> gameEntities;
    private IGroup<InputEntity> skillinputEntity;
    private IGroup<InputEntity> skills;

    private InputEntity SpeedUpSkillEntity;
    private InputEntity ShieldSkillEntity;
    private InputEntity LeapSkillEntity;

    private InputEntity ForceShootEntity;
    public SkillInputSystem(Contexts ctx)
    {
        this.ctx = ctx.input;
        this.gamectx = ctx.game;
        gameEntities = gamectx.GetGroup(GameMatcher
            .AllOf(GameMatcher.Tank,GameMatcher.SkillType, GameMatcher.SkillPutDown));
        skillinputEntity = this.ctx.GetGroup(InputMatcher.AllOf(InputMatcher.SkillButton));
        skills = this.ctx.GetGroup(InputMatcher.AllOf(InputMatcher.InputSkill));
    }


    public void Initialize()
    {
      
    }

    public void Execute()
    {
        foreach (var tank in gameEntities.GetEntities())
        {
            foreach (var item in skills.GetEntities())
            {
                // Each matching pair is handled once per frame, so each call is one frame of
                // cooldown. An input entity with several skill flags runs each of them against the
                // same CoolDown.
                if (tank.iD.ID == item.inputID.id)
                {
                    if (item.isInputSpeedUpSkill)
                    {
                        // Configs are looked up by the input entity's level on every matched
                        // frame, so a level change takes effect on the next call.
                        SpeedUpConfigure speeduConfig = MyInfoData.getSpeedUpConfigure(item.level.level);
                        SpeedUp(item,tank, speeduConfig);
                    }

                    if (item.isInputChargeSkill)
                    {
                        ChargeConfigure chargeConfig = MyInfoData.getChargeConfigure(item.level.level);
                        Leap(item,tank, chargeConfig);
                    }

                    if (item.isInputShieldSkill)
                    {
                        ShieldConfigure shieldConfig = MyInfoData.getShieldConfigure(item.level.level);
                        Shield(item,tank, shieldConfig);
                    }
                }
            }
        }
    }


    private void SpeedUp(InputEntity entity,GameEntity tank,SpeedUpConfigure speedUpConfig)
    {
        if (null != entity)
        {
            // Activation needs both SkillPutDown Up and a spent tick; while the tick is running,
            // presses are ignored.
            if (tank.skillPutDown.skillPutDowntype == SkillPutDownType.Up)
            {
                if (entity.coolDown.tick <= 0)
                {
                    // The cooldown is counted in frames: with cd "5" and FPS 30 the tick starts at
                    // 150. The cast to int applies after the multiply, so a cd of "2.5" gives 75.
                    entity.ReplaceCoolDown((int)(float.Parse(speedUpConfig.cd, CultureInfo.InvariantCulture) * FPSCtrl.FPS));
                    // Adds addSpeed on top of the current extraSpeed and keeps levelSpeed and
                    // percent; the matching subtraction later takes it back off.
                    tank.ReplaceExtraSpeed(
                        tank.extraSpeed.extraSpeed+float.Parse(speedUpConfig.addSpeed, CultureInfo.InvariantCulture), tank.extraSpeed.levelSpeed,
                        tank.extraSpeed.percent);   
                    tank.isSpeedUpEffect = true;
                }
            }

            // This block also runs on the activation frame, so a 150-frame cooldown is already 149
            // when the call returns.
            if (entity.coolDown.tick > 0)
            {
                // The field is decremented and then Replace is called with the same value, since
                // only Replace raises Entitas change events.
                entity.coolDown.tick -= 1;
                int tick = entity.coolDown.tick;
                entity.ReplaceCoolDown(tick);
                // For an int tick, the two bounds only admit a tick equal to (int)((cd − time) ×
                // FPS), so the speed is taken back exactly once. With cd 5, time 2 and FPS 30 that
                // is tick 90, 60 frames after the tick was set.
                if (tick <= (int)((float.Parse(speedUpConfig.cd, CultureInfo.InvariantCulture) - float.Parse(speedUpConfig.time, CultureInfo.InvariantCulture)) * FPSCtrl.FPS) && tick > (int)((float.Parse(speedUpConfig.cd, CultureInfo.InvariantCulture) - float.Parse(speedUpConfig.time, CultureInfo.InvariantCulture)) * FPSCtrl.FPS) - 1)
                {
                    tank.ReplaceExtraSpeed(
                        tank.extraSpeed.extraSpeed-float.Parse(speedUpConfig.addSpeed, CultureInfo.InvariantCulture), tank.extraSpeed.levelSpeed,
                        tank.extraSpeed.percent);
                    tank.isSpeedUpEffect = false;
                }

                if (tick <= 0)
                {
                    entity.coolDown.tick = 0;
                    entity.ReplaceCoolDown(0);
                }
            }
        }
    }

    private void Shield(InputEntity entity,GameEntity tank, ShieldConfigure shieldConfig)
    {
        if (null != entity)
        {
            if (tank.skillPutDown.skillPutDowntype == SkillPutDownType.Up)
            {
                if (entity.coolDown.tick <= 0)
                {
                    entity.ReplaceCoolDown((int)(float.Parse(shieldConfig.cd, CultureInfo.InvariantCulture) * FPSCtrl.FPS));
                    
                    // Either branch sets DamDown to the config value, overwriting any earlier
                    // value instead of stacking on it.
                    if (tank.hasDamDown)
                    {
                        tank.ReplaceDamDown(float.Parse(shieldConfig.value, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        tank.AddDamDown(float.Parse(shieldConfig.value, CultureInfo.InvariantCulture));
                    }
                }
            }

            if (entity.coolDown.tick > 0)
            {
                entity.coolDown.tick -= 1;
                int tick = entity.coolDown.tick;
                entity.ReplaceCoolDown(tick);
                // Unlike in SpeedUp, this test holds on every frame from (int)((cd − time) × FPS)
                // down to zero, so the hasDamDown guard makes the removal happen once.
                if (tick <= (int)((float.Parse(shieldConfig.cd, CultureInfo.InvariantCulture) - float.Parse(shieldConfig.time, CultureInfo.InvariantCulture)) * FPSCtrl.FPS))
                {
                    if (tank.hasDamDown)
                    {
                        tank.RemoveDamDown();
                    }
                }

                if (tick <= 0)
                {
                    entity.coolDown.tick = 0;
                    entity.ReplaceCoolDown(0);
                }
            }
        }
    }

    private void Leap(InputEntity entity,GameEntity tank, ChargeConfigure chargeConfig)
    {
        if (null != entity)
        {
            if (tank.skillPutDown.skillPutDowntype == SkillPutDownType.Up)
            {
                if (entity.coolDown.tick <= 0)
                {
                    entity.ReplaceCoolDown((int)(float.Parse(chargeConfig.cd, CultureInfo.InvariantCulture) * FPSCtrl.FPS));
                    // Charging gets a speed of distance ÷ time plus the distance itself: a
                    // distance of 6 over a time of 0.5 gives 12 per second.
                    tank.AddCharging(float.Parse(chargeConfig.distance, CultureInfo.InvariantCulture) / float.Parse(chargeConfig.time, CultureInfo.InvariantCulture), float.Parse(chargeConfig.distance, CultureInfo.InvariantCulture));
                    tank.isChargeEffect = true;
                }
            }

            if (entity.coolDown.tick > 0)
            {
                entity.coolDown.tick -= 1;
                int tick = entity.coolDown.tick;
                entity.ReplaceCoolDown(tick);
                // Both sides of this test are in frames and nothing is truncated here; SpeedUp and
                // Shield cast to int only after the multiply.
                if (tick <= float.Parse(chargeConfig.cd, CultureInfo.InvariantCulture) * FPSCtrl.FPS - float.Parse(chargeConfig.time, CultureInfo.InvariantCulture)*FPSCtrl.FPS)
                {
                    // The end test holds on every remaining frame, so both removals are guarded to
                    // act only once.
                    if (tank.hasCharging)
                    {
                        tank.RemoveCharging();
                    }

                    if (tank.isChargeEffect)
                    {
                        tank.isChargeEffect = false;
                    }
                }

                if (tick <= 0)
                {
                    entity.coolDown.tick = 0;
                    entity.ReplaceCoolDown(0);
                }
            }
        }
    }
}
