using Entitas;
using UnityEngine;

/// <summary>
/// Each frame sets every tank's InGrass to the grass patch or cover it stands in (0 outside) and
/// its Render to whether the local player sees it, and shows or hides its view to match.
/// </summary>
public class GrassSystem : IExecuteSystem
{
    /// <summary>
    /// Radius of grass cover put down by a grass pickup.
    /// </summary>
    const float coverR = 2f;
    IGroup<GameEntity> tanks;
    IGroup<GameEntity> grass;

    public GrassSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Position, GameMatcher.InGrass, GameMatcher.Render));
        // Map grass patches and grass cover: whatever else carries a grass ID and a position.
        grass = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.InGrass, GameMatcher.Position).NoneOf(GameMatcher.Tank));
    }

    public void Execute()
    {
        GameEntity me = null;
        foreach (GameEntity e in tanks.GetEntities())
        {
            int id = 0;
            foreach (GameEntity g in grass.GetEntities())
            {
                float r = g.hasPatch ? g.patch.r : coverR;
                Vector3 d = e.position.position - g.position.position;
                if (d.x * d.x + d.z * d.z <= r * r)
                    id = g.inGrass.id;
            }
            if (id != e.inGrass.id)
                e.ReplaceInGrass(id);
            if (e.iD.ID == MyInfoData.ID)
                me = e;
        }
        foreach (GameEntity e in tanks.GetEntities())
        {
            // Hidden only in other grass than the player's, unless the player's reveal names it.
            bool render = e == me || e.inGrass.id == 0 || (me != null && (e.inGrass.id == me.inGrass.id
                || me.hasRenderTime && me.renderTime.renderers.id == e.iD.ID && me.renderTime.renderers.isRenderer));
            if (render != e.render.value)
                e.ReplaceRender(render);
            if (e.hasGameObject)
            {
                foreach (MeshRenderer m in e.gameObject.gameObject.GetComponentsInChildren<MeshRenderer>())
                    m.enabled = render;
            }
        }
    }
}
