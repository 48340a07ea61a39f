/*
 * Builds the scrolling boss list from GameData.BossListDetail. Init creates a container object,
 * places the player's own boss card at y 133, then adds one card per other boss in sorted order
 * from y -7, spaced 140 apart. Other cards are kept both in a list, which gives their layout
 * order, and in a dictionary by InstanceID, which routes server notes. Reward messages either
 * clear the player's own card or destroy another card and close the gap. Exit destroys the
 * container, clears both collections and stops message handling.
 */
using System.Collections.Generic;
using UnityEngine;


public class S_BF_BossFightScript : MonoBehaviour
{

    public UIDraggablePanel BF_BossListDragPanel;

    public GameObject BF_BossParent;
    /// <summary>
    /// Created fresh on every Init. All cards are its children, so the single Destroy in Exit
    /// removes them together.
    /// </summary>
    GameObject BF_BossItemParent;

    /// <summary>
    /// InstanceID of the player's own boss. Notes with this ID go to BF_MyBossItem instead of the
    /// dictionary.
    /// </summary>
    int BF_MyBossID;
    S_BF_MyBossItemScript BF_MyBossItem;

    /// <summary>
    /// Keyed by InstanceID, used to find a card for incoming notes and rewards.
    /// </summary>
    Dictionary<int, S_BF_OtherBossItemScript> BF_OtherBossDict = new Dictionary<int, S_BF_OtherBossItemScript>();
    /// <summary>
    /// Card order on screen. BF_ReflashBossSort positions cards by their index in this list.
    /// </summary>
    List<S_BF_OtherBossItemScript> BF_OtherBossList = new List<S_BF_OtherBossItemScript>();

    bool CanReceiveMsg;

    #region 内部函数
    private void Start()
    {

    }

    private void Init()
    {
        C_BossListDetail bossDetail = GameData.instance.BossListDetail;

        C_Boss mybossInfo = bossDetail.MyBoss;
        List<C_Boss> bossList = BF_GetSortList(bossDetail.BossList);

        CanReceiveMsg = true;

        //Parent
        BF_BossItemParent = new GameObject("BF_BossItemParent");
        BF_BossItemParent.transform.parent = BF_BossParent.transform;
        BF_BossItemParent.layer = BF_BossParent.layer;
        BF_BossItemParent.transform.localPosition = Vector3.zero;
        // Zero position and unit scale make the cards' local positions below act as offsets inside
        // BF_BossParent.
        BF_BossItemParent.transform.localScale = new Vector3(1f, 1f, 1f);

        //我的头目
        GameObject go_BF_MyBossItem = HelperTools.NewUI("BF_MyBossItem");
        go_BF_MyBossItem.transform.parent = BF_BossItemParent.transform;
        go_BF_MyBossItem.transform.localScale = new Vector3(1f, 1f, 1f);
        go_BF_MyBossItem.transform.localPosition = new Vector3(0f, 133f, 0f);
        BF_MyBossItem = go_BF_MyBossItem.GetComponent<S_BF_MyBossItemScript>();
        // A MyBoss with InstanceID 0 or less is shown by the card in its not-found layout.
        BF_MyBossItem.Init(mybossInfo);
        BF_MyBossID = mybossInfo.InstanceID;

        //其他Boss
        Vector3 localPos = new Vector3(0f, -7f, 0f);

        // Cleared so that a repeated Enter starts from empty collections.
        BF_OtherBossDict.Clear();
        BF_OtherBossList.Clear();
        for (int i = 0; i < bossList.Count; i++)
        {
            C_Boss other_BossInfo = bossList[i];

            GameObject other_go_BF_OtherBossItem = HelperTools.NewUI("BF_OtherBossItem");
            other_go_BF_OtherBossItem.transform.parent = BF_BossItemParent.transform;
            other_go_BF_OtherBossItem.transform.localScale = new Vector3(1f, 1f, 1f);
            other_go_BF_OtherBossItem.transform.localPosition = localPos;
            // Successive cards land at y -7, -147, -287 and so on, which are the same spots
            // BF_ReflashBossSort computes.
            localPos.y -= 140f;

            S_BF_OtherBossItemScript other_BossItem = other_go_BF_OtherBossItem.GetComponent<S_BF_OtherBossItemScript>();
            other_BossItem.Init(other_BossInfo);

            BF_OtherBossList.Add(other_BossItem);
            // Dictionary.Add throws an ArgumentException if two bosses share an InstanceID.
            BF_OtherBossDict.Add(other_BossInfo.InstanceID, other_BossItem);
        }

        // Passing true places the cards at once without tweening.
        BF_ReflashBossSort(true);
        BF_BossListDragPanel.DragPanelReset();
    }

    private void Update()
    {

    }

    /// <summary>
    /// Places card i at y = -7 - 140*i. With isInit true the card jumps there; otherwise
    /// BossItemTween moves it from its current position over 0.15 s.
    /// </summary>
    private void BF_ReflashBossSort(bool isInit)
    {
        int y = -7;
        for (int i = 0; i < BF_OtherBossList.Count; ++i)
        {
            S_BF_OtherBossItemScript go = BF_OtherBossList[i];

            Vector3 temp = new Vector3(0f, (float)y, 0f);
            if (isInit)
            {
                go.transform.localPosition = temp;
            }
            else
            {
                go.BossItemTween.Begin(go.transform.localPosition, temp, 0.15f);
            }
            y -= 140;
        }
    }

    /// <summary>
    /// Tags each boss with a group and sorts by it. Group 1 is dead with a player damage entry, 2
    /// is still fighting, 3 is alive but past its deadline, and 4 is dead with no player entry. A
    /// returned list holds the same bosses in the new order.
    /// </summary>
    private List<C_Boss> BF_GetSortList(List<C_Boss> list)
    {
        List<BF_SORTITEM> templist = new List<BF_SORTITEM>();
        long nowTime = GameTimeManager.instance.Local_MS;
        for (int i = 0; i < list.Count; i++)
        {
            C_Boss boss = list[i];
            BF_SORTITEM item = new BF_SORTITEM();
            item.Boss = boss;
            //要排序的话，分类，，，活着，倒计时越大
            if (boss.LeaveTime >= nowTime && boss.CurHP > 0)
            {
                //战斗中
                item.Type = 2;
                // Milliseconds remaining, cast to int. It is only set and compared for group 2.
                item.LeftTime = (int)(boss.LeaveTime - nowTime);
            }
            else if (boss.CurHP > 0)
            {
                //已离开
                item.Type = 3;
            }
            else if (BF_IsDamageListContainMe(boss.DamageList))
            {
                //可领奖
                item.Type = 1;
            }
            else
            {
                //已结束
                item.Type = 4;
            }
            templist.Add(item);
        }
        //排序
        templist.Sort(BF_BossSort);
        List<C_Boss> bosslist = new List<C_Boss>();
        for (int i = 0; i < templist.Count; ++i)
        {
            bosslist.Add(templist[i].Boss);
        }
        return bosslist;
    }

    private bool BF_IsDamageListContainMe(List<C_Damage> damageList)
    {
        int myID = GameData.instance.PlayerInfo.ID;
        for (int my = 0; my < damageList.Count; my++)
        {
            C_Damage info = damageList[my];
            if (info.PlayerID == myID)
            {
                return true;
            }
        }
        return false;
    }

    class BF_SORTITEM
    {
        public int Type;
        public int LeftTime;
        public C_Boss Boss;
    }
    /// <summary>
    /// Groups sort ascending. Inside group 2, more remaining time comes first; inside other groups,
    /// a higher InstanceID comes first. For example, two fighting bosses with 30000 and 5000 ms
    /// left sort as 30000 then 5000.
    /// </summary>
    private static int BF_BossSort(BF_SORTITEM a, BF_SORTITEM b)
    {
        if (a.Type != b.Type)
        {
            return a.Type.CompareTo(b.Type);
        }
        else
        {
            if (a.Type == 2)
                return b.LeftTime.CompareTo(a.LeftTime);
            else
                return b.Boss.InstanceID.CompareTo(a.Boss.InstanceID);
        }
    }
    #endregion
    #region 对外函数

    public void Exit()
    {
        // Turned off before teardown, so late notes never reach destroyed cards.
        CanReceiveMsg = false;
        Destroy(BF_BossItemParent);
        BF_MyBossItem = null;
        BF_OtherBossDict.Clear();
        BF_OtherBossList.Clear();
    }

    public void Enter()
    {
        Init();
    }

    public void ReceiveServerBossNote(C_BossNote bossNote)
    {
        if (CanReceiveMsg)
        {
            // The own-boss check comes first. Otherwise the dictionary lookup drops notes for
            // bosses that have no card.
            if (BF_MyBossID == bossNote.InstanceID && BF_MyBossItem != null)
            {
                BF_MyBossItem.ReceiveBossNote(bossNote);
            }
            else if (BF_OtherBossDict.ContainsKey(bossNote.InstanceID))
            {
                BF_OtherBossDict[bossNote.InstanceID].ReceiveBossNote(bossNote);
            }
        }
    }

    public void ReceiveServerReward(C_BossReward bossReward)
    {
        if (CanReceiveMsg)
        {
            C_BossListDetail bossDetail = GameData.instance.BossListDetail;
            //我的头目
            if (bossDetail.MyBoss.InstanceID == bossReward.InstanceID)
            {
                // The player's own card stays in place and switches to its not-found layout.
                BF_MyBossItem.ClearMyBoss();
            }
            else if (BF_OtherBossDict.ContainsKey(bossReward.InstanceID))
            {
                var Item = BF_OtherBossDict[bossReward.InstanceID];
                // Removed from the ordering list and destroyed, then the remaining cards are
                // re-laid instantly so no gap is left.
                BF_OtherBossList.Remove(Item);
                Destroy(Item.gameObject);

                BF_ReflashBossSort(true);
            }
        }
    }
    #endregion

}
