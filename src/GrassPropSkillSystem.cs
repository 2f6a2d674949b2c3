/*
 * When a tank gains a GrassPropSkill that is on, this spawns a separate grass entity at the tank's
 * position. The new entity carries the tank's ID, the skill's hold time and a grass ID, and the
 * skill is then removed so it fires once. The grass ID is the tank's current inGrass id when that
 * is nonzero; otherwise the GrassObject singleton issues a new random ID and tracks it in a
 * dictionary until removeGrassID releases it.
 */
using Entitas;
using System.Collections.Generic;

public class GrassPropSkillSystem : ReactiveSystem<GameEntity>
{
    Contexts ctx;
    public GrassPropSkillSystem(Contexts ctx) : base(ctx.game)
    {
        this.ctx = ctx;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            // A skill that is off is neither used nor removed.
            if(e.hasGrassPropSkill && e.grassPropSkill.isOn)
            {
                GameEntity eCur = ctx.game.CreateEntity();
                eCur.isGrassP = true;
                eCur.AddID(e.iD.ID);
                eCur.AddPosition(e.position.position);
                eCur.AddHoldOnTime(e.grassPropSkill.holdOnTime);
                eCur.isPoolManager = true;
                if (e.hasInGrass && e.inGrass.id !=0)
                    eCur.AddInGrass(e.inGrass.id);
                else
                    eCur.AddInGrass(GrassObject.instance.getGrassID());
                e.RemoveGrassPropSkill();
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return (entity.hasGrassPropSkill);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank,GameMatcher.GrassPropSkill));
    }
}

public class GrassObject {
    /// <summary>
    /// Created on first access through instance, with no locking.
    /// </summary>
    public static GrassObject _instance;

    public Dictionary<int, int> grassIdDic = new Dictionary<int, int>();

    public static GrassObject instance
    {
        get {
            if (_instance == null)
            {
                _instance = new GrassObject();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Draws values from 40 to 999, because Unity's integer Range excludes its maximum. It keeps
    /// drawing until it finds one not in the dictionary, so free IDs depend on removeGrassID
    /// releasing old ones.
    /// </summary>
    public int getGrassID()
    {
        int ran = 0;
        do
        {
            ran = UnityEngine.Random.Range(40, 1000);
        } while (grassIdDic.ContainsKey(ran));

        grassIdDic.Add(ran, ran);
        return ran;
    }

    /// <summary>
    /// IDs that were never handed out are ignored.
    /// </summary>
    public void removeGrassID(int id)
    {
        if (grassIdDic.ContainsKey(id))
        {
            grassIdDic.Remove(id);
        }
    }
}
