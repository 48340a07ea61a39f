/*
 * Checks whether the player holds every resource an activity entry asks for, and reports how much
 * of each is owned and which card instances would be spent. Each requested entry's type picks
 * where the check looks: gold, crystal and diamond come from PlayerInfo totals, items from
 * PlayerInfo.Items, and cards from PlayerInfo.Cards. For cards, CompareCCardByRiver ranks the
 * candidates so the least developed copy is picked first. Callers use the bool to gate the action,
 * itemNumList to colour each material slot, and cardInstIDList as the instances to send to the
 * server.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 时限活动的资源检查工具
/// </summary>
public class ActivityItemCheck
{
    /// <summary>
    /// 检查是否通过的同时，会返回所需卡牌列表以及它们的InstID（将资源检查独立出来便于减缓时限活动的耦合）
    /// </summary>
    /// <param name="cardList">需要的卡牌列表</param>
    /// <param name="cardInstIDList">需要的卡牌InstID列表</param>
    /// <param name="itemToCheckList">需要检查的道具</param>
    /// <param name="itemNumList">每个道具当前拥有的数量</param>
    /// <returns>资源是否足够</returns>
    public static bool PreCheckCardExistance(out List<C_Card> cardList, out List<int> cardInstIDList, List<C_ActivityItem> itemToCheckList, out List<long> itemNumList)
    {
        // Starts true and can only turn false. The loop keeps going after a failure, so later
        // entries of a handled type still add their owned counts to itemNumList.
        bool result = true;
        cardList = new List<C_Card>();
        cardInstIDList = new List<int>();
        itemNumList = new List<long>();

        // Entries whose type is not 1 to 5 add nothing to any list and do not change the result.
        for (int i = 0; i != itemToCheckList.Count; ++i)
        {
            //金钱检查
            if (itemToCheckList[i].type == 3)
            {
                // The owned total is recorded before the comparison so the caller can show it even
                // when it falls short. For example, 800 gold against a need of 1000 records 800
                // and fails.
                itemNumList.Add(GameData.instance.PlayerInfo.Gold);
                if (GameData.instance.PlayerInfo.Gold < itemToCheckList[i].num)
                {
                    result = false;
                }
                continue;
            }

            //结晶检查
            else if (itemToCheckList[i].type == 4)
            {
                itemNumList.Add(GameData.instance.PlayerInfo.Crystal);
                if (GameData.instance.PlayerInfo.Crystal < itemToCheckList[i].num)
                {
                    result = false;
                }
                continue;
            }

            //钻石检查
            else if (itemToCheckList[i].type == 5)
            {
                itemNumList.Add(GameData.instance.PlayerInfo.Diamond);
                if (GameData.instance.PlayerInfo.Diamond < itemToCheckList[i].num)
                {
                    result = false;
                }
                continue;
            }

            //道具检查
            else if (itemToCheckList[i].type == 2)
            {
                bool existanceCheck = false;
                // Holds the Num of the last stack with a matching ItemID seen before the scan
                // stops. Stacks that share an ItemID are not added together.
                long ownedNum = 0;
                for (int j = 0; j != GameData.instance.PlayerInfo.Items.Items.Count; ++j)
                {
                    if (GameData.instance.PlayerInfo.Items.Items[j].ItemID == itemToCheckList[i].id)
                    {
                        ownedNum = GameData.instance.PlayerInfo.Items.Items[j].Num;
                        // The scan stops at the first matching stack that covers the need on its
                        // own.
                        if (GameData.instance.PlayerInfo.Items.Items[j].Num >= itemToCheckList[i].num)
                        {
                            existanceCheck = true;
                            break;
                        }
                    }
                }

                itemNumList.Add(ownedNum);
                if (!existanceCheck)
                {
                    result = false;
                    continue;
                }
            }

            //卡牌检查
            else if (itemToCheckList[i].type == 1)
            {
                // Collects the player's cards with the wanted ItemID, skipping instances already
                // picked for an earlier entry. This way, two entries asking for the same card
                // claim two different instances.
                List<C_Card> InstIdListWithSameId = new List<C_Card>();
                //找出所有的匹配条件的InstanceID
                for (int j = 0; j != GameData.instance.PlayerInfo.Cards.Cards.Count; ++j)
                {
                    if (GameData.instance.PlayerInfo.Cards.Cards[j].ItemID == itemToCheckList[i].id && !cardInstIDList.Contains(GameData.instance.PlayerInfo.Cards.Cards[j].InstanceID))
                    {
                        InstIdListWithSameId.Add(GameData.instance.PlayerInfo.Cards.Cards[j]);
                    }
                }
                //按觉醒、苦练、等级升序，锁定结束时间降序对卡牌进行排序
                InstIdListWithSameId.Sort(CompareCCardByRiver);

                //如果存在匹配的InstanceID，则添加
                if (InstIdListWithSameId.Count > 0)
                {
                    // Only one card is taken per entry and the entry's num is not consulted.
                    // itemNumList records 1 for a found card and 0 for none.
                    cardList.Add(InstIdListWithSameId[0]);

                    cardInstIDList.Add(InstIdListWithSameId[0].InstanceID);
                    itemNumList.Add(1);
                }
                else {
                    itemNumList.Add(0);
                    result = false;
                }
            }
        }

        return result;
    }
    /// <summary>
    /// Comparer for List.Sort. A null card sorts first; otherwise cards sort ascending by
    /// AwakeTime, then by the sum of the five train values, then by Level, and finally descending
    /// by LockEndTime. For example, two unawakened, untrained cards at levels 5 and 1 put the level
    /// 1 card first, so that card is the one picked.
    /// </summary>
    static int CompareCCardByRiver(C_Card x, C_Card y)
    {
        if (x == null)
        {
            if (y == null)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (y == null)
            {
                return 1;
            }
            if (x.AwakeTime != y.AwakeTime)
            {
                return x.AwakeTime.CompareTo(y.AwakeTime);
            }
            else
            {
                int trainNumOfX = x.HPTrain + x.ATKTrain + x.DEFTrain + x.MIGTrain + x.AGITrain;
                int trainNumOfY = y.HPTrain + y.ATKTrain + y.DEFTrain + y.MIGTrain + y.AGITrain;
                if (trainNumOfX != trainNumOfY)
                {
                    return trainNumOfX.CompareTo(trainNumOfY);
                }
                else
                {
                    if (x.Level != y.Level)
                    {
                        return x.Level.CompareTo(y.Level);
                    }
                    else
                    {
                        if (x.LockEndTime != y.LockEndTime)
                        {
                            // Negating the comparison puts the later LockEndTime first.
                            return -x.LockEndTime.CompareTo(y.LockEndTime);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
        }
    }

}
