/*
 * Builds SettingsCtrl through Panel<T> and checks three things. Slider and toggle changes must be
 * saved and shown again after the save data reloads, and the open and close buttons must show and
 * hide the panel. The VFX and shadow sliders must snap to fixed stops that are stored as enum
 * values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void SettingsAreSavedAndShownAndThePanelOpensAndCloses()
    {
        SettingsCtrl s = Panel<SettingsCtrl>();
        s.SFXSlider.value = 0.3f;
        // 0.4 snaps to the 0.5 stop and the shadow's 0.2 to 0, which is why the reloaded values
        // differ from those set here.
        s.VFXSlider.value = 0.4f;
        s.shadowSlider.value = 0.2f;
        s.LeftHandedToggle.isOn = true;
        Assert.Equal(1, s.leftHandedCG.alpha);
        Assert.Equal(0, s.UnleftHandedCG.alpha);
        CanvasGroup panel = s.GetComponent<CanvasGroup>();
        s.CloseBTN.onClick.Invoke();
        Assert.False(panel.alpha > 0 || panel.interactable);
        s.OpenBTN.onClick.Invoke();
        Assert.True(panel.alpha == 1 && panel.interactable);
        s.SaveInfoText("Saved");
        // The saved notice stays for 140 frames and is cleared within 11 more.
        Host.Run(140);
        Assert.Equal("Saved", s.SaveInfo.text);
        Host.Run(11);
        Assert.Empty(s.SaveInfo.text);
        // Dropping the instance makes the next access load from the save folder, so the asserts
        // below read stored values.
        GlobalPersistanceData.Instance = null;
        s = Panel<SettingsCtrl>();
        Assert.Equal(new[] { 0.3f, 0.5f, 0f }, new[] { s.SFXSlider.value, s.VFXSlider.value, s.shadowSlider.value });
        Assert.True(s.LeftHandedToggle.isOn);
        Assert.Equal(1, s.leftHandedCG.alpha);
    }

    [Theory]
    [InlineData(false, 0.3f, 0f, 0)]
    [InlineData(false, 0.7f, 1f, 2)]
    [InlineData(true, 0.5f, 1f, 1)]
    public void SlidersSnapToTheirStops(bool shadow, float value, float stop, int type)
    {
        SettingsCtrl s = Panel<SettingsCtrl>();
        Slider slider = shadow ? s.shadowSlider : s.VFXSlider;
        slider.value = value;
        Assert.Equal(stop, slider.value);
        GlobalPersistanceData data = GlobalPersistanceData.Instance;
        Assert.Equal(type, shadow ? (int)data.TankMeshShow.Value : (int)data.VFXType.Value);
    }
}
