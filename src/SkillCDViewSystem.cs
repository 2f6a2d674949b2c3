using Entitas;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's skill cooldown as the fill of the Image on the GameObject named "SkillCD":
/// full when the cooldown starts, empty when the skill is ready. Does nothing without one.
/// </summary>
public class SkillCDViewSystem : IExecuteSystem
{
    IGroup<InputEntity> buttons;
    Image image;
    /// <summary>
    /// The largest tick seen in this cooldown, taken as its full length.
    /// </summary>
    int full;
    public SkillCDViewSystem(Contexts ctx)
    {
        buttons = ctx.input.GetGroup(InputMatcher.AllOf(InputMatcher.SkillButton, InputMatcher.CoolDown));
    }

    public void Execute()
    {
        if (image == null)
        {
            GameObject go = GameObject.Find("SkillCD");
            image = go == null ? null : go.GetComponent<Image>();
            if (image == null)
            {
                return;
            }
        }
        foreach (InputEntity e in buttons.GetEntities())
        {
            int tick = e.coolDown.tick;
            full = tick == 0 ? 0 : Mathf.Max(full, tick);
            image.fillAmount = full == 0 ? 0 : (float)tick / full;
        }
    }
}
