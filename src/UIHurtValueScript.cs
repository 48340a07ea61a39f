/*
 * Shows one floating value with an optional tip label, then hands itself back to UISimulator.
 * ShowHurtInfo fills both labels and restarts a timer that Update advances each frame; once 1.2
 * seconds pass, HideHurtNumber returns the component through BB_ReturnHurtValueLabel.
 */
using UnityEngine;

public class UIHurtValueScript : MonoBehaviour
{ 
    public UILabel HurtTips;
    public UILabel HurtValue;

    private bool isShow = false;
    private float time;

    private Color red = Color.red;
    private Color green = Color.green;
    private Color blue = Color.blue;
   
    void Start()
    { 
    }

    void Update()
    {
        if (isShow)
        {
            time += Time.deltaTime;
            if (time > 1.2f)
            {
                HideHurtNumber();
            }
        }
    }

    /// <summary>
    /// Positive values get a plus sign in green, so 250 shows as +250; negative ones keep
    /// ToString's minus in red, so -40 stays -40; zero clears the text and keeps the old color. A
    /// showTips outside 0 to 7 leaves the previous tip text.
    /// </summary>
    public void ShowHurtInfo(bool isSkill, long affactValue, int showTips)
    {
        if (affactValue == 0)
        {
            HurtValue.text = string.Empty;
        }
        else if (affactValue > 0)
        {
            HurtValue.text = "+" + affactValue.ToString();
            HurtValue.color = green;
        }
        else
        {
            HurtValue.text = affactValue.ToString();
            HurtValue.color = red;
        }

        switch (showTips)
        {
            case 0: HurtTips.text = string.Empty; break;
            case 1: HurtTips.text = "无伤"; break;
            case 2: HurtTips.text = "免疫"; break;
            case 3: HurtTips.text = "暴击"; break;
            case 4: HurtTips.text = "闪避"; break;
            case 5: HurtTips.text = "屏障"; break;
            case 6: HurtTips.text = "格挡"; break;
            case 7: HurtTips.text = "招架"; break;
        }

        isShow = true;
        time = 0;
    }

    private void HideHurtNumber()
    {
        UISimulator.instance.BB_ReturnHurtValueLabel(this);
    }
}
