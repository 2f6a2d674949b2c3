/*
 * Caches references to a reward entry's image, count text, icon and two effect objects by child
 * path on Awake.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 经验
/// 金币
/// 钻石
/// 翻倍buffer
/// 独立buffer
/// </summary>
public class RewardItem : MonoBehaviour
{
    [HideInInspector]
    public Image rewardImg;
    [HideInInspector]
    public Text rewardCountTxt;
    [HideInInspector]
    public Image rewardIconImg;
    [HideInInspector]
    public GameObject bkParticalObj;
    [HideInInspector]
    public GameObject explosionObj;

    private void Awake()
    {
        // Children are found by exact name; renaming one in the prefab makes Find return null and
        // this line throw.
        rewardImg = transform.Find("rewardImg").GetComponent<Image>();
        rewardCountTxt = transform.Find("rewardCount").GetComponent<Text>();
        rewardIconImg = transform.Find("rewardCount/Image").GetComponent<Image>();
        bkParticalObj = transform.Find("P_glow_5").gameObject;
        explosionObj = transform.Find("P_ratation").gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
