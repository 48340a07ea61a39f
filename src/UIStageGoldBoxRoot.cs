/*
 * Keeps a count of gold boxes and a list of prefab copies parented under this object, which a
 * UIGrid lays out. GetNewGoldBox adds one box with its sprite hidden. ShowGoldenBoxUIEffect plays
 * a short particle at the newest box, and OnGoldenBoxUIEffectFinished then shows every box's
 * sprite. RemoveGoldBox rebuilds the whole set with one fewer box, and Init empties it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIStageGoldBoxRoot : MonoBehaviour 
{
    public int GoldBoxNum
    {
        get { return goldBoxNum; }
    }
    
    public GameObject goldBoxPrefab;
    private int goldBoxNum = 0;
    private List<GameObject> goldBoxGOList = new List<GameObject>();

    public void Init()
    {
        goldBoxNum = 0;
        for (int i = 0; i < goldBoxGOList.Count; i++)
        {
            Destroy(goldBoxGOList[i]);
        }
        goldBoxGOList = new List<GameObject>();
    }

    public void GetNewGoldBox()
    {
        goldBoxNum += 1;
        GameObject go = Instantiate(goldBoxPrefab) as GameObject;
        go.SetActive(true);
        go.transform.parent = transform;
        go.transform.localEulerAngles = new Vector3(0, 0, 0);
        go.transform.localPosition = new Vector3(0, 0, 0);
        goldBoxGOList.Add(go);
        // Makes the grid lay out the children again so the new box takes its slot instead of
        // sitting at the origin.
        GetComponent<UIGrid>().repositionNow = true;

        // The box stays invisible until OnGoldenBoxUIEffectFinished enables the sprites, so it
        // appears after the effect.
        go.GetComponent<UISprite>().enabled = false;
    }

    public void ShowGoldenBoxUIEffect()
    {
        GameObject go = HelperTools.NewUIParticle("GlodenBox_01");
        go.transform.parent = transform;
        // Uses the last box in the list, so at least one box must exist; the particle sits at that
        // box's x and y, with z -1 in front of it.
        go.transform.localPosition = new Vector3(goldBoxGOList[goldBoxGOList.Count - 1].transform.localPosition.x,
                                                        goldBoxGOList[goldBoxGOList.Count - 1].transform.localPosition.y,
                                                        -1);
        Destroy(go, 0.5f);
    }

    public void OnGoldenBoxUIEffectFinished()
    {
        for (int i = 0; i < goldBoxGOList.Count; i++)
        {
            goldBoxGOList[i].GetComponent<UISprite>().enabled = true;
        }
    }

    public void RemoveGoldBox()
    {
        // Boxes are not removed one by one: the list is destroyed and recreated with goldBoxNum
        // entries, and unlike GetNewGoldBox these copies keep their sprites enabled.
        goldBoxNum -= 1;
        // destroy all golis
        for (int i = 0; i < goldBoxGOList.Count; i++)
        {
            // Unity's Destroy takes effect at the end of the frame, so the old list is dropped and
            // replaced instead of being read again.
            Destroy(goldBoxGOList[i]);
        }
        goldBoxGOList = new List<GameObject>();
        // create goli
        for (int i = 0; i < goldBoxNum; i++)
        {
            GameObject go = Instantiate(goldBoxPrefab) as GameObject;
            go.SetActive(true);
            go.transform.parent = transform;
            go.transform.localEulerAngles = new Vector3(0, 0, 0);
            go.transform.localPosition = new Vector3(0, 0, 0);
            goldBoxGOList.Add(go);
        }
        GetComponent<UIGrid>().repositionNow = true;
    }
    public Vector3 GetFinalGoldBoxPosition()
    {
        // Offsets 50 units per box after the first, so with 3 boxes the returned point lies 100
        // units right of this object's position, corrected by the stage's local position.
        Vector3 v3 = transform.position - UIStage.instance.transform.localPosition + 
                    new Vector3(50 * (goldBoxGOList.Count - 1), 0, 0);
        return v3;
    }
}
