/*
 * Shows one treasure entry as a level label, a count/maximum label and a fill slider.
 */
using UnityEngine;

public class AT_MyPreciousItem : MonoBehaviour
{
    public UILabel treasureLevelLabel;
    public UILabel treasureNumLabel;
    public UISlider treasureNumSlider;

    public void ApplyInfo(int treasureLevel, int treasureNum, int treasureMaxNum)
    {
        this.treasureLevelLabel.text = treasureLevel.ToString();
        this.treasureNumLabel.text = treasureNum.ToString() + "/" + treasureMaxNum.ToString();
        // Both numbers are cast to float so the ratio keeps its fraction: 4 of 10 shows "4/10" and
        // slider value 0.4.
        this.treasureNumSlider.sliderValue = (float) treasureNum / (float) treasureMaxNum;
    }
}
