/*
 * Shows and hides a remove-ads panel by fading its CanvasGroup and toggling input; the yes button
 * requests a purchase through IAP_Ad.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RemoveAd : MonoBehaviour
{
    public Button yesBt;
    public Button noBt;
    public Button openBt;

    public CanvasGroup group;
    // Use this for initialization
    void Start ()
	{
	    // Starts hidden, and hides again whenever eventRemoveAd fires.
	    Hide();

        yesBt.onClick.AddListener(closeAdListener);
        noBt.onClick.AddListener(Hide);
	    openBt.onClick.AddListener(Show);
	    GameEvent.eventRemoveAd.AddListener(Hide);
	}

    void closeAdListener()
    {
        IAP_Ad.RequestBuy("commodity18");
    }

   
    void Hide()
    {
        UITweenTool.Instance.UIHide(group.transform,null,true);
        group.DOFade(0, 0.5f);
        // Turning off interactable and blocksRaycasts right away lets clicks pass through during
        // the 0.5 second fade.
        group.interactable = false;
        group.blocksRaycasts = false;
    }

    void Show()
    {
        UITweenTool.Instance.UIShow(group.transform,null,true);
        Singleton<GameAnalysticCtrl>.Instance.GA_NoAd();
        group.DOFade(1, 0.5f);
        group.interactable = true;
        group.blocksRaycasts = true;
        AndroidBack.instance.PushBackStack(group, null);

    }

    private void OnDestroy()
    {
        GameEvent.eventRemoveAd.RemoveListener(Hide);
    }
}
