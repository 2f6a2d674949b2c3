/*
 * Sets the font size of the Text on the same object to 40 when it awakes.
 */
using UnityEngine.UI;
using UnityEngine;

public class RemoveadTextFit : MonoBehaviour
{
    private Text text;
    private RectTransform rect;

    private void Awake()
    {
        text=GetComponent<Text>();
        rect = GetComponent<RectTransform>();
        text.fontSize = 40;
    }

    void Update ()
    {
	    
	}
}
