/*
 * Drives a settings panel that links the sound, effects and shadow sliders and the left-handed
 * toggle to GlobalPersistanceData, writes the stored values back onto those controls, and opens or
 * closes through static methods. In Start each listener is attached before its control is given
 * the stored value, so a change made by that assignment goes through the listener and is persisted
 * again. The effects and shadow sliders snap to fixed steps and use the value field as shared
 * scratch space for the snapped position. Show and Hide reach the component through Instance, so
 * Awake must have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine.Events;

public class SettingsCtrl : MonoBehaviour {



	/// <summary>
	/// Set in Awake; the static Show and Hide reach the panel only through this reference.
	/// </summary>
	public static SettingsCtrl Instance;

	public Sprite VFXlow;
	public Sprite VFXmid;
	public Sprite VFXhight;
	public Image VFXImage;
	public Image shadowImage;
	public Sprite shadowlow;
	public Sprite shadowhight;
	public Slider SFXSlider;
	public Slider VFXSlider;
    public Slider shadowSlider;
    public Toggle LeftHandedToggle;
	public Button CloseBTN;
	public Button OpenBTN;
	public CanvasGroup leftHandedCG;
    public CanvasGroup UnleftHandedCG;
	public Button SaveBTN;
    public Button ResdataBTN;
    public Button openSelectLanguage;
    public Text SaveInfo;
	/// <summary>
	/// Snapped slider position shared by the effects handler, the shadow handler and Start; each of
	/// them sets it before comparing or assigning it.
	/// </summary>
	private float value;
	private VFXEnum vfxEnum;
    private TankMeshShadowEnum tankMeshEnum;
	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
        // Analytics hears only the pointer release on these sliders, so a whole drag is reported
        // once and not at each step.
        TjTools.Instance.AddEventTrigger(SFXSlider.transform, UnityEngine.EventSystems.EventTriggerType.PointerUp, (UnityEngine.EventSystems.BaseEventData date) =>
        {
            GameAnalysticCtrl.Instance.GA_SetBt("Sound");
        });
        TjTools.Instance.AddEventTrigger(VFXSlider.transform, UnityEngine.EventSystems.EventTriggerType.PointerUp, (UnityEngine.EventSystems.BaseEventData date) =>
        {
            GameAnalysticCtrl.Instance.GA_SetBt("Effects");
        });
        TjTools.Instance.AddEventTrigger(shadowSlider.transform, UnityEngine.EventSystems.EventTriggerType.PointerUp, (UnityEngine.EventSystems.BaseEventData date) =>
        {
            GameAnalysticCtrl.Instance.GA_SetBt("Shadow");
        });

        // The two control layouts are swapped by alpha alone; analytics records only the switch to
        // left-handed.
        LeftHandedToggle.onValueChanged.AddListener((value) => 
		{
			GlobalPersistanceData.Instance.UseLeftHanded = value;
			if (value)
			{
                leftHandedCG.alpha = 1f;
                UnleftHandedCG.alpha = 0f;
                GameAnalysticCtrl.Instance.GA_SetBt("Controlmode");
            }
			else
			{
                leftHandedCG.alpha = 0f;
                UnleftHandedCG.alpha = 1f;
            }
		});

		// A volume of zero or below sends a flow event before the value is stored.
		SFXSlider.onValueChanged.AddListener((value) => 
		{
            if (value <= 0)
            {
                FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("x");
            }
			GlobalPersistanceData.Instance.SFXVolume = value;
		});
		SFXSlider.value = GlobalPersistanceData.Instance.SFXVolume;

		VFXSlider.onValueChanged.AddListener((value) => 
		{
			// The value falls into one of three bands and is snapped. Example: 0.4 falls in
			// [0.333, 0.666) and becomes 0.5 and medium. Setting the slider to 0.5 runs this
			// handler again; it lands in the same band, finds the values equal and stops.
			if (value >= 0 && value < 0.333f)
			{
				this.value = 0;
				VFXImage.sprite = VFXlow;
				vfxEnum = VFXEnum.low;
			}
			else if (value >= 0.333f && value < 0.666f)
			{
				this.value = 0.5f;
				VFXImage.sprite = VFXmid;
				vfxEnum = VFXEnum.medium;
            }
			else if (value >= 0.666f)
			{
				this.value = 1f;
				VFXImage.sprite = VFXhight;
				vfxEnum = VFXEnum.high;
            }
			GlobalPersistanceData.setVFXType(vfxEnum);
			if (this.value != value)
				VFXSlider.value = this.value;
		});
		// If the stored type matches none of the three, this.value keeps what it held and the
		// sprite is not changed.
		if (GlobalPersistanceData.Instance.VFXType.Value == VFXEnum.high)
		{
			VFXImage.sprite = VFXhight;
			this.value = 1f;
		}
		else if (GlobalPersistanceData.Instance.VFXType.Value == VFXEnum.medium)
		{
			VFXImage.sprite = VFXmid;
			this.value = 0.5f;
		}
		else if (GlobalPersistanceData.Instance.VFXType.Value == VFXEnum.low)
		{
			VFXImage.sprite = VFXlow;
			this.value = 0f;
		}
		VFXSlider.value = this.value;

        shadowSlider.onValueChanged.AddListener((value) =>
        {
            // The value is split into two bands at 0.5. Example: 0.7 becomes 1 and high, and the
            // reassignment runs the handler again with 1, which then stops.
            if (value < 0.5f)
            {
                this.value = 0f;
                shadowImage.sprite = shadowlow;
                tankMeshEnum = TankMeshShadowEnum.low;
                
            }
            else if (value >= 0.5f)
            {
                this.value = 1f;
                shadowImage.sprite = shadowhight;
                tankMeshEnum = TankMeshShadowEnum.high;
                
            }
            GlobalPersistanceData.setTankMeshShow(tankMeshEnum);
            if (this.value != value)
                shadowSlider.value = this.value;
        });

        if (GlobalPersistanceData.Instance.TankMeshShow.Value == TankMeshShadowEnum.high)
        {
            shadowImage.sprite = shadowhight;
            this.value = 1f;
        }
        else if (GlobalPersistanceData.Instance.TankMeshShow.Value == TankMeshShadowEnum.low)
        {
            shadowImage.sprite = shadowlow;
            this.value = 0f;
        }
        shadowSlider.value = this.value;

        // Assigning isOn raises the listener only when the value changes, so the alphas are also
        // set directly below.
        LeftHandedToggle.isOn = GlobalPersistanceData.Instance.UseLeftHanded;
		if (GlobalPersistanceData.Instance.UseLeftHanded)
		{
            leftHandedCG.alpha = 1f;
            UnleftHandedCG.alpha = 0f;
        }			
		else
		{
            leftHandedCG.alpha = 0f;
            UnleftHandedCG.alpha = 1f;
        }
			

        openSelectLanguage.onClick.AddListener(() => {
            SelectLanguage.Show();
            GameAnalysticCtrl.Instance.GA_SetBt("Language");
        });
        SaveBTN.gameObject.SetActive(false);
        ResdataBTN.gameObject.SetActive(false);
		CloseBTN.onClick.AddListener(Hide);
		OpenBTN.onClick.AddListener(() => { GA_Ctrl.clickset(); Show(); });
	}


	public static void Show()
	{
        
            // Opens with the shared UI tween and a half-second fade, turns input back on, and
            // pushes the canvas group onto AndroidBack.
            MonoSingleton<UITweenTool>.Instance.UIShow(Instance.transform);

            Instance.GetComponent<CanvasGroup>().DOFade(1, 0.5f);

            Instance.GetComponent<CanvasGroup>().interactable = true;
            Instance.GetComponent<CanvasGroup>().blocksRaycasts = true;
            AndroidBack.instance.PushBackStack(Instance.GetComponent<CanvasGroup>(), null);

    }
    public static void Hide()
	{
       
            // Input is cut off at once, but alpha drops to zero only when the hide tween calls
            // back.
            MonoSingleton<UITweenTool>.Instance.UIHide(Instance.transform, () => {

                Instance.GetComponent<CanvasGroup>().alpha = 0;

            });

            Instance.GetComponent<CanvasGroup>().interactable = false;
            Instance.GetComponent<CanvasGroup>().blocksRaycasts = false;
        }

    public void SaveInfoText(string text)
    {
        SaveInfo.text = text;
        // Invoke looks RestoreText up by name after five seconds, so renaming that method stops
        // the clearing. Each call schedules its own clear.
        this.Invoke("RestoreText", 5);
    }
    public void RestoreText()
    {
        SaveInfo.text = string.Empty;
    }

    void Update()
	{

        
    }
}
