/*
 * Health bar with energy pips and an element icon that follows a unit on screen. Init stores the
 * target transform and both cameras. Update, except on boss bars, reprojects the target each frame
 * from the main camera's screen space into the NGUI camera's world space. SetBlood, SetEnergy and
 * the boss methods only change what the bar displays.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FM_HeroBloodScript : MonoBehaviour
{
    //血条
    public UISlider HeroBlood;
    //充能点
    public List<GameObject> EnergyParentList;
    public List<UISprite> EnergyList;
    //属性图标
    public UISprite elementSprite;

    public bool isBossHP;
    public UILabel bossLvLabel;
    public UILabel bossNameLabel;
    public UILabel bossHPLabel;
    public UISprite bossPortrait;

    [HideInInspector]
    public Transform TargetTf;

    GameObject Self_Go;
    Transform Self_Tf;
    Camera NGUICamera;
    Camera MainCamera;
    Vector3 screenPosi = Vector3.zero;

    // Use this for initialization
    void Awake()
    {
        Self_Go = gameObject;
        Self_Tf = transform;
    }

    // Use this for initialization
    void Start()
    {

    }

    //初始化血条数据显示
    public void Init(Transform targetTf, Camera nguiCamera, Camera mainCamera, C_Card cardInfo)
    {
        TargetTf = targetTf;

        NGUICamera = nguiCamera;
        MainCamera = mainCamera;

        SetBloodScreenPos();

        SetElementSpriteName(cardInfo);
    }

    void Update()
    {
        if (isBossHP) return;

        SetBloodScreenPos();
    }

    //血条的屏幕坐标
    void SetBloodScreenPos()
    {
        if (TargetTf == null)
        {
            return;
        }

        // The cached screen position lets an unmoved target skip the conversion, and the fixed
        // depth of 150 sets where the bar lands in NGUI space.
        Vector3 tempPosi = MainCamera.WorldToScreenPoint(TargetTf.position);
        if (tempPosi == screenPosi)
        {
            return;
        }

        screenPosi = tempPosi;
        tempPosi.z = 150;
        Self_Tf.position = NGUICamera.ScreenToWorldPoint(tempPosi);
    }

    public void SetBlood(long hp, long fullHp)
    {
        // Fills the slider with the hp fraction, so 300 of 1200 gives 0.25.
        HeroBlood.sliderValue = (float)hp / (float)fullHp;
        if (isBossHP)
        {
            bossHPLabel.text = hp.ToString() + "/" + fullHp.ToString();
        }
    }

    private int curEnergy = 0;

    /// <summary>
    /// Only pips between the old and new counts are touched: going from 1 to 3 lights indexes 1 and
    /// 2, and going back from 3 to 1 blanks them again. energy has to stay within EnergyList's
    /// bounds.
    /// </summary>
    public void SetEnergy(int energy)
    {
        if (energy == curEnergy) return;
        
        if (energy < curEnergy)
        {
            for (int i = energy; i < curEnergy; ++i)
            {
                EnergyList[i].spriteName = "hyaline";
            }

        }
        else
        {
            for (int i = curEnergy; i < energy; ++i)
            {
                EnergyList[i].spriteName = "heroenergy";
            }
        }

        curEnergy = energy;
    }

    public void SetEnergyThreshold(int energyThresHold)
    {
        // Hides pip slots from the threshold up to index 2, so a threshold of 1 leaves only the
        // first slot and 3 or more hides none.
        for (int i = energyThresHold; i < 3; ++i)
        {
            EnergyParentList[i].SetActive(false);
        }
    }

    public void SetElementSpriteName(C_Card card)
    {
        HeroConfig.HERO hero = HeroConfig.HeroDict[(int)card.ItemID];
        string elementName = DataProcessing.GetCardElementName(hero);
        elementSprite.spriteName = elementName;
    }

    public void InitBossInfo(C_Card card)
    {
        // Non-boss bars skip this, just as SetBlood skips the HP label for them.
        if (isBossHP)
        {
            HeroConfig.HERO hero = HeroConfig.HeroDict[(int)card.ItemID];
            string elementName = DataProcessing.GetCardElementName(hero);
            elementSprite.spriteName = elementName;

            bossLvLabel.text = card.Level.ToString();
            bossNameLabel.text = hero.Name;
            bossPortrait.spriteName = hero.Icon;
        }
    }
}
