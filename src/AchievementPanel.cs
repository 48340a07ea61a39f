/*
 * Builds a tabbed achievement list. PopUp with data groups the achievements into one sorted list
 * per series name, labels the tabs and opens tab 0. Choosing a tab rebuilds the visible rows from
 * a reused pool of row instances and springs the scroll panel back to its first-build position.
 * Claiming takes two steps: AchievementItemPress remembers the row and sends the request, and
 * UpdateUIAfterRewardReceived must follow to mark that row and its data as claimed, re-sort, and
 * refresh the tab alert counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AchievementPanel : MonoBehaviour
{
    public AchievementPanelTabBtn[] tabBtns;
    public GameObject achievementItemTemplate;
    public Transform achievementItemRoot;
    public Transform achievementItemPanel;
    /// <summary>
    /// Set on the first rebuild; the panel position taken then is the target of every later spring.
    /// </summary>
    private bool localPositionInitialized;
    private Vector3 _achievementItemPanelLocalPositionCache = Vector3.zero;
    private List<AchievementPanelAchievementItem> achievementItemGOList = new List<AchievementPanelAchievementItem>();
    /// <summary>
    /// Maps a series name to a category index, numbered 0, 1, 2 and so on in order of first
    /// appearance; rebuilt by each PopUp with data.
    /// </summary>
    private Dictionary<string, int> seriesNameCatagoryIDDic = new Dictionary<string, int>();
    private List<C_AchievementItem> expandedAchievementItemList = new List<C_AchievementItem>();
    /// <summary>
    /// One list per category index, each kept sorted by CompareAchievementItem; index i belongs to
    /// the tab button at array position i.
    /// </summary>
    private List<List<C_AchievementItem>> expandedAchievementItemListList = new List<List<C_AchievementItem>>();
    /// <summary>
    /// The row whose claim request is in flight; a second press before the reply replaces it.
    /// </summary>
    private AchievementPanelAchievementItem _operatingAchievementItemCache;

    public void PopUp()
    {
        this.gameObject.SetActive(true);
    }

    public void PopUp(C_AchievementInfo achievementInfo)
    {
        this.PopUp();
        this.RearrangeAchievementInfo(achievementInfo);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Highlights only the tab with this ID and rebuilds the rows from its category; an ID without
    /// a category logs an error and yields an empty list, which removes every row.
    /// </summary>
    public void OnTabBtnClicked(int tabBtnID)
    {
        for (int index = 0; index < this.tabBtns.Length; ++index)
        {
            if (this.tabBtns[index].tabBtnID == tabBtnID)
                this.tabBtns[index].SetToSelectedMode();
            else
                this.tabBtns[index].SetToUnSelectedMode();
        }
        this.CreateAchievementItem(this.GetItemChichCatagoryIDs(tabBtnID));
    }

    public void CreateAchievementItem(List<C_AchievementItem> achievementItemList)
    {
        // Existing rows are reused and only the shortfall is cloned or the surplus destroyed, so
        // the row count ends equal to the list count.
        if (achievementItemList.Count > this.achievementItemGOList.Count)
        {
            // The template is active only while cloning, so the clones start active.
            this.achievementItemTemplate.SetActive(true);
            for (int count = this.achievementItemGOList.Count; count < achievementItemList.Count; ++count)
            {
                GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(this.achievementItemTemplate);
                AchievementPanelAchievementItem componentInChildren = gameObject.GetComponent<AchievementPanelAchievementItem>();
                this.achievementItemGOList.Add(componentInChildren.GetComponent<AchievementPanelAchievementItem>());
                gameObject.transform.parent = this.achievementItemRoot;
                gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                this.achievementItemRoot.GetComponent<UIGrid>().repositionNow = true;
            }
            this.achievementItemTemplate.SetActive(false);
            for (int index = 0; index < this.achievementItemGOList.Count; ++index)
                this.achievementItemGOList[index].Init(achievementItemList[index]);
        }
        else
        {
            // RemoveAt at a fixed index shrinks the list until its count matches: with 5 rows and
            // 3 items, the rows at index 3 and 4 are destroyed.
            int index1 = achievementItemList.Count;
            while (index1 < this.achievementItemGOList.Count)
            {
                UnityEngine.Object.Destroy(this.achievementItemGOList[index1].gameObject);
                this.achievementItemGOList.RemoveAt(index1);
            }
            for (int index = 0; index < this.achievementItemGOList.Count; ++index)
                this.achievementItemGOList[index].Init(achievementItemList[index]);
        }
        if (!this.localPositionInitialized)
        {
            this.localPositionInitialized = true;
            this._achievementItemPanelLocalPositionCache = this.achievementItemPanel.localPosition;
        }
        this.StartCoroutine("DelayedSpringPanel");
    }

    /// <summary>
    /// Turns the drag effect off, springs the panel (strength 13) to the cached position after 0.1
    /// s, and restores momentum-and-spring dragging after another 0.2 s.
    /// </summary>
    private IEnumerator DelayedSpringPanel()
    {
        this.achievementItemPanel.GetComponent<UIDraggablePanel>().dragEffect = UIDraggablePanel.DragEffect.None;
        yield return new WaitForSeconds(0.1f);
        SpringPanel.Begin(this.achievementItemPanel.gameObject, this._achievementItemPanelLocalPositionCache, 13f);
        yield return new WaitForSeconds(0.2f);
        this.achievementItemPanel.GetComponent<UIDraggablePanel>().dragEffect = UIDraggablePanel.DragEffect.MomentumAndSpring;
    }

    /// <summary>
    /// Flattens every series' items and stamps each item object with its category index; series
    /// with the same name share a category. Example: names A, B, A give A=0 and B=1, and the third
    /// series' items join list 0. With no series, no lists are made and tab 0 shows nothing.
    /// </summary>
    private void RearrangeAchievementInfo(C_AchievementInfo achievementInfo)
    {
        this.seriesNameCatagoryIDDic = new Dictionary<string, int>();
        this.expandedAchievementItemList = new List<C_AchievementItem>();
        int key1 = 0;
        for (int index1 = 0; index1 < achievementInfo.achievementSeriesList.Count; ++index1)
        {
            int num2;
            if (!this.seriesNameCatagoryIDDic.ContainsKey(achievementInfo.achievementSeriesList[index1].seriesName))
            {
                this.seriesNameCatagoryIDDic.Add(achievementInfo.achievementSeriesList[index1].seriesName, key1);
                num2 = key1;
                ++key1;
            }
            else
                num2 = this.seriesNameCatagoryIDDic[achievementInfo.achievementSeriesList[index1].seriesName];
            for (int index2 = 0; index2 < achievementInfo.achievementSeriesList[index1].achievementItemList.Count; ++index2)
            {
                achievementInfo.achievementSeriesList[index1].achievementItemList[index2].seriesCatagoryID = num2;
                this.expandedAchievementItemList.Add(achievementInfo.achievementSeriesList[index1].achievementItemList[index2]);
            }
        }
        this.expandedAchievementItemListList = new List<List<C_AchievementItem>>();
        // One empty list per distinct name, so every stamped index is a valid position.
        for (int count = key1; count > 0; --count)
            this.expandedAchievementItemListList.Add(new List<C_AchievementItem>());
        for (int index = 0; index < this.expandedAchievementItemList.Count; ++index)
            this.expandedAchievementItemListList[this.expandedAchievementItemList[index].seriesCatagoryID].Add(this.expandedAchievementItemList[index]);
        for (int index = 0; index < this.expandedAchievementItemListList.Count; ++index)
            this.expandedAchievementItemListList[index].Sort(new Comparison<C_AchievementItem>(CompareAchievementItem));
        this.InitTabBtn();
    }

    /// <summary>
    /// Tab labels follow the dictionary's enumeration order; the second loop then gives every tab,
    /// labelled or not, its array index as ID. There must be at least as many tab buttons as series
    /// names, here and in UpdateTabBtnAlertNum.
    /// </summary>
    private void InitTabBtn()
    {
        int num1 = 0;
        foreach (KeyValuePair<string, int> keyValuePair in this.seriesNameCatagoryIDDic)
        {
            this.tabBtns[num1].tabBtnID = num1;
            this.tabBtns[num1].tabBtnNameLabel.text = keyValuePair.Key;
            ++num1;
        }
        for (int index = 0; index < this.tabBtns.Length; ++index)
            this.tabBtns[index].tabBtnID = index;
        this.OnTabBtnClicked(0);
        this.UpdateTabBtnAlertNum();
    }

    private List<C_AchievementItem> GetItemChichCatagoryIDs(int catagoryID)
    {
        if (catagoryID < this.expandedAchievementItemListList.Count)
            return this.expandedAchievementItemListList[catagoryID];
        Debug.LogError("catagoryID out of range catagoryID = " + catagoryID.ToString());
        return new List<C_AchievementItem>();
    }

    /// <summary>
    /// The wait panel is shown before the request goes out; the ID sent is the row's cached
    /// achievement ID.
    /// </summary>
    public void AchievementItemPress(AchievementPanelAchievementItem theAchievementItem)
    {
        this._operatingAchievementItemCache = theAchievementItem;
        UIMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACHIEVEMENT_GET_REWARD(theAchievementItem.achievementIDCache);
    }

    /// <summary>
    /// Needs a prior AchievementItemPress, since it works on the cached row. The data item with
    /// that ID is marked gotten and its list re-sorted; rows on screen are only re-marked, so the
    /// new order appears on the next tab rebuild.
    /// </summary>
    public void UpdateUIAfterRewardReceived()
    {
        this._operatingAchievementItemCache.SetToClaimed();
        for (int index1 = 0; index1 < this.expandedAchievementItemListList.Count; ++index1)
        {
            for (int index2 = 0; index2 < this.expandedAchievementItemListList[index1].Count; ++index2)
            {
                if (this.expandedAchievementItemListList[index1][index2].id == this._operatingAchievementItemCache.achievementIDCache)
                {
                    this.expandedAchievementItemListList[index1][index2].gotten = true;
                    this.expandedAchievementItemListList[index1].Sort(new Comparison<C_AchievementItem>(CompareAchievementItem));
                    // Break leaves only this category's loop; the outer loop still searches the
                    // other categories.
                    break;
                }
            }
        }
        this.UpdateTabBtnAlertNum();
    }

    /// <summary>
    /// Order: nulls first, then unclaimed before claimed, then achieved before not achieved, then
    /// ascending ID. Example: {id 5 achieved}, {id 2 not achieved}, {id 1 claimed} sort as 5, 2, 1.
    /// </summary>
    private static int CompareAchievementItem(C_AchievementItem x, C_AchievementItem y)
    {
        if (x == null)
        {
            if (y == null)
                return 0;
            return -1;
        }
        if (y == null)
            return 1;
        if (!x.gotten && y.gotten)
            return -1;
        if (x.gotten && !y.gotten)
            return 1;
        if (!x.achieved && y.achieved)
            return 1;
        if (x.achieved && !y.achieved)
            return -1;
        return x.id.CompareTo(y.id);
    }

    /// <summary>
    /// A tab's badge counts the items that are achieved but not yet claimed in the category at the
    /// same index.
    /// </summary>
    private void UpdateTabBtnAlertNum()
    {
        for (int index = 0; index < this.expandedAchievementItemListList.Count; ++index)
        {
            int num = 0;
            for (int index1 = 0; index1 < this.expandedAchievementItemListList[index].Count; ++index1)
            {
                if (this.expandedAchievementItemListList[index][index1].achieved && !this.expandedAchievementItemListList[index][index1].gotten)
                    ++num;
            }
            this.tabBtns[index].SetAlertNum(num);
        }
    }
}
