/*
 * Runs an upgrade panel for the four skills in GlobalPersistanceData.SkillDataDict. Toggles choose
 * the selected skill, ShowDescrip shows that skill's description group and next-level cost, and
 * UpGrade spends coins and raises its level. Costs come from MyInfoData.getSkillLevelUpCostConfig
 * under a key made of a skill prefix and the next level number, and the coin amount is held as
 * text. Level streams drive the level labels, the cap state of the upgrade button, and a red badge
 * that is copied to MainMenuUICtrl point 3. CurrentSkillIndex is the shared selection read by
 * ShowDescrip, UpGrade and DetectCurrentSkillLevelDisableBTN, so it must be set before any of them
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using System;
using DG.Tweening;

/// <summary>
/// One cost row. CoinCost is text, and every reader here passes it to int.Parse, so a non-numeric
/// entry throws FormatException.
/// </summary>
[Serializable]
public class SkillLevelUpCostConfig
{
    public string SkillLevel;
    public string CoinCost;
}

public class SkillUpgradeUICtrl : MonoBehaviour
{
    public static SkillUpgradeUICtrl Instance;
    public Toggle JiaSuBTN;
    public Toggle HuDunBTN;
    public Toggle ChongFengBTN;
    public Toggle XvLiBTN;
    public Button UpGradeBTN;
    public Image CurrentTankImage;
    public Image coinImg;
    public Image UpImage;

    public GameObject JiaSuGRP;
    public GameObject HuDunGRP;
    public GameObject ChongFengGRP;
    public GameObject XvLiGRP;

    public TextView JiaSuDescribe;
    public TextView HuDunDescribe;
    public TextView ChongFengDescribe;
    public TextView XvLiDescribe;

    public Text JiaSuLevelText;
    public Text HuDunLevelText;
    public Text ChongFengLevelText;
    public Text XvLiLevelText;

    public Text LevelUpText;
    public Text LevelUpCostText;
    public Image LevelUpCostIcon;

    /// <summary>
    /// The description group that is currently at alpha 1; ShowDescrip fades it out when another
    /// group is chosen.
    /// </summary>
    [HideInInspector]
    public GameObject CurrentGRP;


    public Button OpenSkillUpgradeUIBTN;
    public Button CloseSkillUpgradeUIBTN;
    public Image redImg;
    /// <summary>
    /// The selection starts as SpeedUp even though Start turns the XvLi toggle on, because that
    /// toggle's listener is not attached yet at that point.
    /// </summary>
    public SkillTypeEnum CurrentSkillIndex = SkillTypeEnum.SpeedUp;
    /// <summary>
    /// The selected skill's level watches, ended when the selection changes.
    /// </summary>
    CompositeDisposable selectedLevelWatch = new CompositeDisposable();
    /// <summary>
    /// The badge watches of the last upgrade, ended by the next one.
    /// </summary>
    CompositeDisposable badgeWatch = new CompositeDisposable();

    private void Awake()
    {
        Instance = this;
        // The badge starts off and is turned on only when a level check finds an affordable next
        // level.
        redImg.gameObject.SetActive(false);
        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3,false);
    }

    private void Start()
    {
        // CurrentGRP must point at a group before ShowDescrip fades it. The toggle assignment that
        // follows runs before any listener exists, so it changes no selection.
        CurrentGRP = JiaSuGRP;
        XvLiBTN.isOn= true;
        JiaSuBTN.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                CurrentSkillIndex = SkillTypeEnum.SpeedUp;
                ShowDescrip(JiaSuGRP);
            }
        });
        HuDunBTN.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                CurrentSkillIndex = SkillTypeEnum.Shield;
                ShowDescrip(HuDunGRP);
            }
        });
        ChongFengBTN.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                CurrentSkillIndex = SkillTypeEnum.Charge;
                ShowDescrip(ChongFengGRP);
            }
        });
        XvLiBTN.onValueChanged.AddListener((value) =>
        {
            if (value)
            {
                CurrentSkillIndex = SkillTypeEnum.xuliFire;
                ShowDescrip(XvLiGRP);
            }
        });

        UpGradeBTN.onClick.AddListener(UpGrade);
        // Each level stream sends its current value on subscribe, so every label, description and
        // badge is filled in here. All four cases write the same LevelUpCostText, so the last
        // skill in the loop leaves its cost there until ShowDescrip replaces it.
        foreach (var kvp in GlobalPersistanceData.Instance.SkillDataDict)
        {
            kvp.Value.SkillLevel.Subscribe(x => SetSkillTextViewID(kvp.Value.SkillType, x)).AddTo(this);
        }
        // Every watch ends when the panel is destroyed, as the skill data outlives the scene.
        selectedLevelWatch.AddTo(this);
        badgeWatch.AddTo(this);
        // Sets the cap state for the default SpeedUp selection.
        DetectCurrentSkillLevelDisableBTN();
        // The tank image follows the current tank id: the icon is loaded by the id's text and
        // fitted to 512 by 512.
        GlobalPersistanceData.MyCurrentTankID.Subscribe(x => {
            CurrentTankImage.sprite = SimpleLoader.LoadTankIcon(x.ToString());
            TjTools.Instance.SetTextureFit(CurrentTankImage, Vector2.one * 512);
        }).AddTo(this);
        OpenSkillUpgradeUIBTN.onClick.AddListener(() =>
        {
            GameAnalysticCtrl.Instance.GA_Skill();
            // Setting isOn raises the listener only if the toggle was off; that selects SpeedUp
            // and refreshes the description before the panel shows.
            JiaSuBTN.isOn = true;
            Show();
        });
        CloseSkillUpgradeUIBTN.onClick.AddListener(() => Hide());
        // The panel starts hidden, which also sends evtUpSkillShow with false.
        Hide();
    }

    /// <summary>
    /// Updates one skill's label and description for its new level, then checks the cost of the
    /// level after it. Example: Shield at level 3 gets description index 2 and "LV. 3", reads the
    /// config "HuDun4", and turns the badge on if MyCoin is at least that cost. If no config exists
    /// for the next level, the cost text and badge are left alone. This method never turns the
    /// badge off.
    /// </summary>
    private void SetSkillTextViewID(SkillTypeEnum skill, int level)
    {
        switch (skill)
        {
            case SkillTypeEnum.Charge:
                ChongFengDescribe.SetCurrentID(level - 1);
                ChongFengLevelText.text = "LV. " + level.ToString();
                if (MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + (level + 1).ToString()) != null)
                {
                    LevelUpCostText.text = MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + (level + 1).ToString()).CoinCost;
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                }
                   
                break;
            case SkillTypeEnum.Shield:
                HuDunDescribe.SetCurrentID(level - 1);
                HuDunLevelText.text = "LV. " + level.ToString();
                if (MyInfoData.getSkillLevelUpCostConfig("HuDun" + (level + 1).ToString()) != null)
                {
                    LevelUpCostText.text = MyInfoData.getSkillLevelUpCostConfig("HuDun" + (level + 1).ToString()).CoinCost;
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("HuDun" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                }
                   
                break;
            case SkillTypeEnum.SpeedUp:
                JiaSuDescribe.SetCurrentID(level - 1);
                JiaSuLevelText.text = "LV. " + level.ToString();
                if (MyInfoData.getSkillLevelUpCostConfig("JiaSu" + (level + 1).ToString()) != null)
                {
                    LevelUpCostText.text = MyInfoData.getSkillLevelUpCostConfig("JiaSu" + (level + 1).ToString()).CoinCost;
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("JiaSu" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                }
                   
                
                break;
            case SkillTypeEnum.xuliFire:
                XvLiDescribe.SetCurrentID(level - 1);
                XvLiLevelText.text = "LV. " + level.ToString();
                if (MyInfoData.getSkillLevelUpCostConfig("XvLi" + (level + 1).ToString()) != null)
                {
                    LevelUpCostText.text = MyInfoData.getSkillLevelUpCostConfig("XvLi" + (level + 1).ToString()).CoinCost;
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("XvLi" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                }
                   
                
                break;
        }
    }

    /// <summary>
    /// Badge-only form of SetSkillTextViewID, used by the watches set up after an upgrade. It can
    /// only turn the badge on, so UpGrade switches the badge off before subscribing.
    /// </summary>
    private void updateRedImg(SkillTypeEnum skill, int level)
    {
        switch (skill)
        {
            case SkillTypeEnum.Charge:
                if (MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + (level + 1).ToString()) != null)
                {
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                }

                break;
            case SkillTypeEnum.Shield:
                if (MyInfoData.getSkillLevelUpCostConfig("HuDun" + (level + 1).ToString()) != null)
                {
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("HuDun" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                        
                }

                break;
            case SkillTypeEnum.SpeedUp:
                if (MyInfoData.getSkillLevelUpCostConfig("JiaSu" + (level + 1).ToString()) != null)
                {
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("JiaSu" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                        
                }


                break;
            case SkillTypeEnum.xuliFire:
                if (MyInfoData.getSkillLevelUpCostConfig("XvLi" + (level + 1).ToString()) != null)
                {
                    if (GlobalPersistanceData.Instance.MyCoin.Value >= int.Parse(MyInfoData.getSkillLevelUpCostConfig("XvLi" + (level + 1).ToString()).CoinCost))
                    {
                        redImg.gameObject.SetActive(true);
                        GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, true);
                    }
                        
                }


                break;
        }
    }
    public static void Show()
    {
        // The panel animation starts in the show tween's callback, and evtUpSkillShow with true
        // tells listeners the panel is open.
        MonoSingleton<UITweenTool>.Instance.UIShow(Instance.transform,()=> { MonoSingleton<UITweenTool>.Instance.playAnimation(Instance.gameObject.GetComponent<Animation>(), "ji_neng_sheng_ji", null,1.0f); });
        Instance.GetComponent<CanvasGroup>().DOFade(1, 0.5f);
        Instance.GetComponent<CanvasGroup>().interactable = true;
        Instance.GetComponent<CanvasGroup>().blocksRaycasts = true;
        FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("q");
        GameEvent.evtUpSkillShow.Invoke(true);
        AndroidBack.instance.PushBackStack(Instance.GetComponent<CanvasGroup>(),null);
    }

    public static void Hide()
    {
        // Input stops at once, but alpha reaches zero only in the hide tween's callback.
        MonoSingleton<UITweenTool>.Instance.UIHide(Instance.transform, () => {
            Instance.GetComponent<CanvasGroup>().alpha = 0;
        });
        Instance.GetComponent<CanvasGroup>().interactable = false;
        Instance.GetComponent<CanvasGroup>().blocksRaycasts = false;
        GameEvent.evtUpSkillShow.Invoke(false);
    }

    private void ShowDescrip(GameObject g)
    {
        // CurrentSkillIndex must already name the skill that belongs to g, because both the cap
        // watch and the price read it. The price is for the current level plus one; XvLi at level
        // 4 reads "XvLi5". A missing row leaves the price at 0, and 0 is what gets shown.
        DetectCurrentSkillLevelDisableBTN();
        int skillLevel = GlobalPersistanceData.Instance.SkillDataDict[CurrentSkillIndex].SkillLevel.Value + 1;
        var tempPrice = 0;
        switch (CurrentSkillIndex)
        {
            case SkillTypeEnum.Charge:
                if(MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + skillLevel.ToString()) != null)
                {
                    tempPrice = int.Parse(MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + skillLevel.ToString()).CoinCost);
                }
                    
                break;
            case SkillTypeEnum.Shield:
                if (MyInfoData.getSkillLevelUpCostConfig("HuDun" + skillLevel.ToString()) != null)
                {
                    tempPrice = int.Parse(MyInfoData.getSkillLevelUpCostConfig("HuDun" + skillLevel.ToString()).CoinCost);
                }
                break;
            case SkillTypeEnum.SpeedUp:
                if (MyInfoData.getSkillLevelUpCostConfig("JiaSu" + skillLevel.ToString()) != null)
                {
                    tempPrice = int.Parse(MyInfoData.getSkillLevelUpCostConfig("JiaSu" + skillLevel.ToString()).CoinCost);
                }
                break;
            case SkillTypeEnum.xuliFire:
                if (MyInfoData.getSkillLevelUpCostConfig("XvLi" + skillLevel.ToString()) != null)
                {
                    tempPrice = int.Parse(MyInfoData.getSkillLevelUpCostConfig("XvLi" + skillLevel.ToString()).CoinCost);
                }
                break;
        }
        LevelUpCostText.text = tempPrice.ToString();
        // The old group is faded out only when it is a different group, so choosing the same skill
        // again keeps it visible.
        if (g != CurrentGRP)
        {
            CurrentGRP.GetComponent<CanvasGroup>().alpha = 0;
        }
        g.GetComponent<CanvasGroup>().alpha = 1;
        CurrentGRP = g;
    }

    public void UpGrade()
    {
        // Buys the next level of the selected skill and relies on a config row existing for that
        // level. At level 10 the cap watch makes the button non-interactable. The analytics events
        // are sent before the coin check, so they fire even when coins are short.
        int skillLevel = GlobalPersistanceData.Instance.SkillDataDict[CurrentSkillIndex].SkillLevel.Value + 1;
        int LevelUpSkillCost = 0;
        switch (CurrentSkillIndex)
        {
            case SkillTypeEnum.Charge:
                FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("qa");
                LevelUpSkillCost = int.Parse(MyInfoData.getSkillLevelUpCostConfig("ChongFeng" + skillLevel.ToString()).CoinCost);
                GameAnalysticCtrl.Instance.GA_UpgradeSkill("ChongFeng", skillLevel.ToString());
                break;
            case SkillTypeEnum.Shield:
                FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("qb");
                LevelUpSkillCost = int.Parse(MyInfoData.getSkillLevelUpCostConfig("HuDun" + skillLevel.ToString()).CoinCost);
                GameAnalysticCtrl.Instance.GA_UpgradeSkill("HuDun", skillLevel.ToString());
                break;
            case SkillTypeEnum.SpeedUp:
                FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("qc");
                LevelUpSkillCost = int.Parse(MyInfoData.getSkillLevelUpCostConfig("JiaSu" + skillLevel.ToString()).CoinCost);
                GameAnalysticCtrl.Instance.GA_UpgradeSkill("JiaSu", skillLevel.ToString());
                break;
            case SkillTypeEnum.xuliFire:
                FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("qd");
                LevelUpSkillCost = int.Parse(MyInfoData.getSkillLevelUpCostConfig("XvLi" + skillLevel.ToString()).CoinCost);
                GameAnalysticCtrl.Instance.GA_UpgradeSkill("XvLi", skillLevel.ToString());
                break;
        }

        // CostCoin reports whether the coins were spent.
        if (GlobalPersistanceData.CostCoin(LevelUpSkillCost))
        {
            GlobalPersistanceData.Instance.SkillDataDict[CurrentSkillIndex].UpGradeLevel();
            UpImage.color = Color.white;
            UpImage.DOColor(new Color(1, 1, 1, 0), 1.0f);
            // The up marker rises to local Y 100 while fading out over one second, then jumps back
            // to its resting position for the next upgrade.
            UpImage.transform.DOLocalMoveY(100, 1.0f).OnComplete(()=> { UpImage.transform.localPosition = new Vector3(111, 94, 0); });
            // The badge is cleared and then rebuilt. The old watches end, and the new ones send
            // values at once, so the badge comes back only if some skill's next level is still
            // affordable with the coins left. Example: with 500 coins left and a next Shield level
            // costing 300, the badge turns on again.
            redImg.gameObject.SetActive(false);
            GameObject.FindObjectOfType<MainMenuUICtrl>().SetPointDic(3, false);
            badgeWatch.Clear();
            foreach (var kvp in GlobalPersistanceData.Instance.SkillDataDict)
            {
                kvp.Value.SkillLevel.Subscribe(x => updateRedImg(kvp.Value.SkillType, x)).AddTo(badgeWatch);
            }

            MonoSingleton<ParticalManger>.Instance.PlayParticalNoPool(0, coinImg.transform);
            MonoSingleton<ParticalManger>.Instance.PlayParticalNoPool(2, CurrentTankImage.transform, new[] { new Vector3(0, -188, 0) });
        }
        else
        {
            // When coins are short, the not-enough window opens for coins, and no level or coin
            // changes.
            TokenNotEnoghUICtrl.TokenNotEnighShowWindow(CostType.Coin);
        }
    }

    /// <summary>
    /// Level 10 is the cap. Two filtered streams toggle the upgrade button and cost display on and
    /// off, and since the property emits on Subscribe, the state applies at once. The previous
    /// selection's streams end first.
    /// </summary>
    private void DetectCurrentSkillLevelDisableBTN()
    {
        selectedLevelWatch.Clear();
        // A level above 10 passes neither filter, so the button state stays as it was.
        GlobalPersistanceData.Instance.SkillDataDict[CurrentSkillIndex].SkillLevel.Where(SkillLevel => SkillLevel == 10).Subscribe(_ =>
        {
            UpGradeBTN.interactable = false;
            LevelUpCostText.enabled = false;
            LevelUpCostIcon.enabled = false;
            LevelUpText.enabled = false;
        }).AddTo(selectedLevelWatch);
        GlobalPersistanceData.Instance.SkillDataDict[CurrentSkillIndex].SkillLevel.Where(SkillLevel => SkillLevel < 10).Subscribe(_ =>
        {
            UpGradeBTN.interactable = true;
            LevelUpCostText.enabled = true;
            LevelUpCostIcon.enabled = true;
            LevelUpText.enabled = true;
        }).AddTo(selectedLevelWatch);
    }

    private void Update()
    {

    }

    /// <summary>
    /// Returns 0 for every skill type and level; the prices the panel uses come from
    /// getSkillLevelUpCostConfig.
    /// </summary>
    int GetSkillUpGradePrice(SkillTypeEnum skillType, int NextLevel)
    {
        switch (skillType)
        {
            case SkillTypeEnum.SpeedUp:
                return 0;
            case SkillTypeEnum.Shield:
                return 0;
            case SkillTypeEnum.xuliFire:
                return 0;
            case SkillTypeEnum.Charge:
                return 0;
        }
        return 0;
    }
}
