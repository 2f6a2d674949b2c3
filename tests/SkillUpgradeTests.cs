/*
 * Opens SkillUpgradeUICtrl from a MainMenuUICtrl with a set coin count. It checks the price and
 * level texts, coins spent and saved, the shortage window, and the top level. Open makes the coin
 * and upgrade effect prefabs, wires the panel and presses its open button. Levels are read from
 * GlobalPersistanceData, so a test can set them before or after opening.
 */
using UniRx;
using UnityEngine;
using Xunit;

public class SkillUpgradeTests : GameTest
{
    static ReactiveProperty<int> Level(SkillTypeEnum skill)
    {
        // A ReactiveProperty, so setting Value updates a panel that is already open.
        return GlobalPersistanceData.Instance.SkillDataDict[skill].SkillLevel;
    }

    static SkillUpgradeUICtrl Open(int coins)
    {
        GlobalPersistanceData.Instance.MyCoin.Value = coins;
        // Effect prefabs found through their paths, as ParticalManger plays them.
        Host.CreatePrefab(PathManager.uicoin).AddComponent<ParticleSystem>();
        Host.CreatePrefab(PathManager.upskill).AddComponent<ParticleSystem>();
        new GameObject("MainMenu").AddComponent<MainMenuUICtrl>();
        SkillUpgradeUICtrl s = Panel<SkillUpgradeUICtrl>();
        s.OpenSkillUpgradeUIBTN.onClick.Invoke();
        return s;
    }

    [Fact]
    public void ChoosingShowsThePriceAndUpgradingCostsCoinsAndRaisesTheLevel()
    {
        // Price is 100 times the next level: from level 4 it is 500, then 600 after the upgrade.
        Level(SkillTypeEnum.Shield).Value = 4;
        SkillUpgradeUICtrl s = Open(1000);
        Assert.Equal(1, s.GetComponent<CanvasGroup>().alpha);
        // The red mark shows only when the coins cover the price; with 100 coins it stays hidden.
        Assert.True(s.redImg.gameObject.activeSelf);
        s.HuDunBTN.isOn = true;
        Assert.Equal("500", s.LevelUpCostText.text);
        s.UpGradeBTN.onClick.Invoke();
        Assert.Equal("LV. 5", s.HuDunLevelText.text);
        Assert.Equal("600", s.LevelUpCostText.text);
        // Reloading from save shows 1000 minus 500 coins and level 5 were written.
        GlobalPersistanceData.Instance = null;
        Assert.Equal(500, GlobalPersistanceData.Instance.MyCoin.Value);
        Assert.Equal(5, Level(SkillTypeEnum.Shield).Value);
        s.CloseSkillUpgradeUIBTN.onClick.Invoke();
        Assert.Equal(0, s.GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void APanelOfAnUnloadedSceneHasNoPartInLaterUpgrades()
    {
        SkillUpgradeUICtrl old = Open(1000);
        // Destroying the first panel and its menu stands for an unloaded scene; the expected LV. 2
        // means it added no second upgrade.
        Object.Destroy(old.gameObject);
        Object.Destroy(Object.FindObjectOfType<MainMenuUICtrl>().gameObject);
        Host.Frame();
        SkillUpgradeUICtrl s = Open(1000);
        s.UpGradeBTN.onClick.Invoke();
        Assert.Equal("LV. 2", s.JiaSuLevelText.text);
    }

    [Fact]
    public void ShortOfCoinsShowsTheWindowAndKeepsTheLevel()
    {
        SkillUpgradeUICtrl s = Open(100);
        Assert.False(s.redImg.gameObject.activeSelf);
        s.UpGradeBTN.onClick.Invoke();
        // The coin-shortage window is shown, and neither coins nor level change.
        Assert.Equal(CostType.Coin, TokenNotEnoghUICtrl.lastShown);
        Assert.Equal(1, Level(SkillTypeEnum.SpeedUp).Value);
        Assert.Equal(100, GlobalPersistanceData.Instance.MyCoin.Value);
    }

    [Fact]
    public void PriceIsTheNextLevelsAndLevelTenDisablesTheButton()
    {
        SkillUpgradeUICtrl s = Open(0);
        Level(SkillTypeEnum.SpeedUp).Value = 3;
        Assert.Equal("400", s.LevelUpCostText.text);
        // At level 3 the description points at entry 2.
        Assert.Equal(2, s.JiaSuDescribe.CurrentID);
        Assert.True(s.UpGradeBTN.interactable);
        // Level 10 is the top, so the button is disabled and the price hidden.
        Level(SkillTypeEnum.SpeedUp).Value = 10;
        Assert.False(s.UpGradeBTN.interactable || s.LevelUpCostText.enabled);
    }
}
