using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The main menu; pointDic holds which menu buttons show a red dot.
/// </summary>
public class MainMenuUICtrl : MonoBehaviour
{
    public Dictionary<int, bool> pointDic = new Dictionary<int, bool>();

    public void SetPointDic(int index, bool on)
    {
        pointDic[index] = on;
    }
}
