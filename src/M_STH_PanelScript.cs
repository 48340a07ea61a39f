/*
 * Rebuilds the divider lines of a description panel. Each call destroys the lines under lineRoot,
 * then clones lineTemplate once per position and places each clone by its offset from the
 * description label.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_STH_PanelScript : MonoBehaviour
{
    public UILabel STH_SkillLabel;
    public UILabel STH_DescLabel;
    public UISprite STH_Bg;
    public GameObject lineTemplate;
    public GameObject lineRoot;

    // Use this for initialization
    void Start()
    {
    }

    // 创建分割线
    public void CreateLineAt(List<Vector2> linePositionList, Vector2 finalLabelPrintedSize)
    {
        
        List<float> temp = new List<float>();
        
        // Only the y of each position is kept.
        for (int i = 0; i < linePositionList.Count; i++)
        {
            temp.Add(linePositionList[i].y);
        }
        
        CreateLineAt(temp, finalLabelPrintedSize);
        
    }

    // 创建分割线 - 重构
    public void CreateLineAt(List<float> linePositionList, Vector2 finalLabelPrintedSize)
    {
        for (int j = 0; j < lineRoot.transform.childCount; j++)
        {
            // Destroy is deferred to the end of the frame, so childCount and GetChild stay valid
            // while this loop runs.
            Destroy(lineRoot.transform.GetChild(j).gameObject);
        }
        for (int i = 0; i < linePositionList.Count; i++)
        {
            GameObject lineInst = GameObject.Instantiate(lineTemplate) as GameObject;
            lineInst.transform.parent = lineRoot.transform;

            // Label y plus half the printed height, minus the position, plus 20: label y 0, height
            // 200 and position 50 give 0 + 100 - 50 + 20 = 70.
            lineInst.transform.localPosition = new Vector3(0, STH_DescLabel.transform.localPosition.y + finalLabelPrintedSize.y / 2 - linePositionList[i] + 20, 0);
            lineInst.transform.localScale = new Vector3(570, 2, 1);

            lineInst.SetActive(true);
        }
    }
}
