/*
 * Attribute button that computes and displays a hero attribute's final value. When pressed, it
 * passes the cached base, train, master property and final values, together with its attribute
 * code, to UIMain's attribute tip.
 */
using UnityEngine;

public class M_HD_AttributeBtnScript : UIBaseBtnScript {
    public int attribute;
    /// <summary>
    /// Related to the attribute of this button
    /// </summary>
    public UILabel relatedAttributeLabel;

    /// <summary>
    /// -1 marks values that SetAttributeValue has not set yet. A press before that call passes the
    /// -1 values on.
    /// </summary>
    long baseValueCache = -1, trainValueCache = -1, masterPropertyValueCache = -1, finalValueCache = -1;
    public void SetAttributeValue(long inputBaseValue, long inputTrainValue, long inputMasterPropertyValue) {
        baseValueCache = inputBaseValue;
        trainValueCache = inputTrainValue;
        masterPropertyValueCache = inputMasterPropertyValue;
        // The master property scales in parts of 2000 using integer division. Base 100, train 20
        // and master 500 give 120*2500/2000 = 150, and the label shows base 100 plus 50 in the
        // [18FF00] colour.
        finalValueCache = (inputBaseValue + inputTrainValue) * (2000 + inputMasterPropertyValue) / 2000;
        relatedAttributeLabel.text = inputBaseValue.ToString() + "[18FF00] +" + (finalValueCache - inputBaseValue).ToString();
    }

    protected override void TriggerAction() {
        UIMain.instance.EnterAttributeTipHero(attribute, baseValueCache, trainValueCache, masterPropertyValueCache, finalValueCache);
    }
}
