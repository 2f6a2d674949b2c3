using Entitas;

/// <summary>
/// Gives every tank (those made before the battle and those made later) the input skill entity
/// SkillInputSystem reads: its ID, skill flag, skill level and a spent cooldown. The player's
/// level comes from the saved skill data and its entity is the skill button; AI tanks use level 1.
/// </summary>
public class SelectSkillSystem : IInitializeSystem, IExecuteSystem
{
    InputContext inputctx;
    IGroup<GameEntity> tanks;
    IGroup<InputEntity> skills;
    public SelectSkillSystem(Contexts ctx)
    {
        inputctx = ctx.input;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID, GameMatcher.SkillType));
        skills = ctx.input.GetGroup(InputMatcher.AllOf(InputMatcher.InputSkill, InputMatcher.InputID));
    }

    public void Initialize()
    {
        Execute();
    }

    public void Execute()
    {
        foreach (GameEntity tank in tanks.GetEntities())
        {
            bool found = false;
            foreach (InputEntity s in skills.GetEntities())
            {
                if (s.inputID.id == tank.iD.ID) found = true;
            }
            if (found)
            {
                continue;
            }
            SkillTypeEnum type = tank.skillType.skillType;
            bool mine = tank.iD.ID == MyInfoData.ID;
            InputEntity e = inputctx.CreateEntity();
            e.isInputSkill = true;
            e.AddInputID(tank.iD.ID);
            e.isInputSpeedUpSkill = type == SkillTypeEnum.SpeedUp;
            e.isInputShieldSkill = type == SkillTypeEnum.Shield;
            e.isInputChargeSkill = type == SkillTypeEnum.Charge;
            e.AddLevel(mine ? GlobalPersistanceData.Instance.SkillDataDict[type].SkillLevel.Value : 1);
            e.AddCoolDown(0);
            e.isSkillButton = mine;
        }
    }
}
