using Entitas;
using UnityEngine;

/// <summary>
/// Plays an AI tank view's Animation while the tank moves and stops it when it stands; a view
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
            bool moving = e.velocity.value != Vector3.zero;
            if (moving && !anim.isPlaying)
            {
                anim.Play();
            }
            else if (!moving && anim.isPlaying)
            {
                anim.Stop();
            }
        }
    }
}
