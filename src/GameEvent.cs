using UnityEngine.Events;

/// <summary>
/// Game-wide events that panels and systems raise and listen to.
/// </summary>
public static class GameEvent
{
    public static UnityEvent<GuidanceState> evtGameGuidance = new UnityEvent<GuidanceState>();
    public static UnityEvent<BufferType> eventUpdateBuffer = new UnityEvent<BufferType>();
    public static UnityEvent eventRemoveAd = new UnityEvent();
    public static UnityEvent<int, ItemState> eventUpdateLevelRewardItemState = new UnityEvent<int, ItemState>();
    public static UnityEvent<int> eventUpgrade = new UnityEvent<int>();
    public static UnityEvent<bool> evtUpSkillShow = new UnityEvent<bool>();
}
