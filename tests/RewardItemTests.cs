/*
 * Checks that RewardItem finds its parts by child name when its object is activated: the image,
 * the count text, the icon under the count, and the two effect objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardItemTests : GameTest
{
    [Fact]
    public void FindsItsImageCountIconAndEffectChildren()
    {
        GameObject go = new GameObject("RewardItem");
        // Kept inactive until every child exists, so the lookup on activation sees them all.
        go.SetActive(false);
        RewardItem item = go.AddComponent<RewardItem>();
        Image image = Child(go, "rewardImg").AddComponent<Image>();
        Text count = Child(go, "rewardCount").AddComponent<Text>();
        // The icon is looked up under the count text, not under the item root.
        Image icon = Child(count.gameObject, "Image").AddComponent<Image>();
        GameObject glow = Child(go, "P_glow_5");
        GameObject explosion = Child(go, "P_ratation");
        go.SetActive(true);
        Assert.Same(image, item.rewardImg);
        Assert.Same(count, item.rewardCountTxt);
        Assert.Same(icon, item.rewardIconImg);
        Assert.Same(glow, item.bkParticalObj);
        Assert.Same(explosion, item.explosionObj);
    }
}
