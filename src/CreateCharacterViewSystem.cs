using Entitas;
using UnityEngine;

/// <summary>
/// Plays an AI tank view's Animation again whenever it has finished while the tank moves; a view
/// without an Animation is left alone.
/// </summary>
public class CreateCharacterViewSystem : IExecuteSystem
{
    IGroup<GameEntity> ais;

    public CreateCharacterViewSystem(Contexts ctx)
    {
        ais = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.AI, GameMatcher.GameObject, GameMatcher.Velocity));
    }

    public void Execute()
    {
        foreach (GameEntity e in ais.GetEntities())
        {
            Animation anim = e.gameObject.gameObject.GetComponent<Animation>();
            if (anim == null)
            {
                continue;
            }
            if (e.velocity.value != Vector3.zero && !anim.isPlaying)
            {
                anim.Play();
            }
        }
    }
}
