/*
 * Builds the RemoveAd panel with Panel<T> and checks its buttons. Open and no show and hide the
 * group, and yes requests the commodity from Store. eventRemoveAd fires and the panel closes only
 * once Store reports the purchase as paid.
 */
using Stores;
using UnityEngine.UI;
using Xunit;

public class RemoveAdTests : GameTest
{
    [Fact]
    public void OpensClosesAndOnlyAPaidPurchaseRemovesTheAds()
    {
        bool removed = false;
        GameEvent.eventRemoveAd.AddListener(() => removed = true);
        RemoveAd r = Panel<RemoveAd>();
        Text label = Child(r.gameObject, "label").AddComponent<Text>();
        label.gameObject.AddComponent<RemoveadTextFit>();
        // Adding RemoveadTextFit is expected to set the label to size 40.
        Assert.Equal(40, label.fontSize);
        Assert.Equal(0, r.group.alpha);
        r.openBt.onClick.Invoke();
        Assert.True(r.group.alpha == 1 && r.group.interactable);
        r.yesBt.onClick.Invoke();
        // An unpaid request leaves the panel open and the ads in place.
        Assert.Equal(new[] { "commodity18" }, Store.requests);
        Assert.False(removed);
        Assert.Equal(1, r.group.alpha);
        r.noBt.onClick.Invoke();
        Assert.False(r.group.alpha > 0 || r.group.interactable);
        r.openBt.onClick.Invoke();
        Store.SetPaid(true);
        r.yesBt.onClick.Invoke();
        Assert.True(removed);
        Assert.Equal(0, r.group.alpha);
    }
}
