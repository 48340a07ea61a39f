public partial class UIMain : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Rebuilds the notice detail panel from ND_Notice.Indexes. Each entry goes to one of at most
    /// four tabs by its IndexType and is stacked top-down in that tab; afterwards the tab buttons,
    /// collider extents and visible panel are set. A second call discards the previous content
    /// first, because each tab's items hang under one "parent" object that is destroyed here.
    /// </summary>
    void ND_PanelInit()
    {
        {
            int i, j, k, l;
            M_ND_PanelScript ND_Panel = NoticeDetail.GetComponent<M_ND_PanelScript>();
            // Destroying the four old parents removes every item an earlier call built, since all
            // items were created beneath them.
            for (i = 0; i < 4; i++)
                UnityEngine.Object.Destroy(ND_PanelItemParent[i]);
            for (i = 0; i < 4; i++)
            {
                // Each new parent copies the layer of its content parent and sits at its origin,
                // so every item position below is measured from that content parent.
                ND_PanelItemParent[i] = new UnityEngine.GameObject("parent");
                ND_PanelItemParent[i].layer = ND_Panel.PanelContentParent[i].layer;
                ND_PanelItemParent[i].transform.parent = ND_Panel.PanelContentParent[i].transform;
                ND_PanelItemParent[i].transform.localPosition = UnityEngine.Vector3.zero;
            }
            // ndIndex holds the distinct IndexType values in first-seen order. A type's position
            // in it is the tab number j used by every per-tab array below.
            System.Collections.Generic.List<int> ndIndex = new System.Collections.Generic.List<int>(4);
            System.Collections.Generic.List<string> ndIndexName = new System.Collections.Generic.List<string>();
            // ndy is each tab's running top edge for the next block: it starts at 380 and falls as
            // blocks are placed. ddy totals the height used, for the collider. Example: one hero
            // block moves ndy from 380 to -60 and ddy from 0 to 440.
            int[] ndy = new int[4] { 380, 380, 380, 380 };
            int[] ddy = new int[4];
            // ndInstantiate and ndTextScript hold the text block still being filled in each tab.
            // ndHeight is that block's height so far; later entries grow it, and it sets the
            // block's size and the gap when the block is closed.
            UnityEngine.GameObject[] ndInstantiate = new UnityEngine.GameObject[4];
            M_ND_TextItemScript[] ndTextScript = new M_ND_TextItemScript[4];
            int[] ndHeight = new int[4];
            // Both lists get one entry per tab, -1 until a hero entry fills it.
            // ND_RefreshModelCamera only shows a model for values above zero.
            ND_Panel.heroItem1List = new System.Collections.Generic.List<int>();
            ND_Panel.heroItem2List = new System.Collections.Generic.List<int>();
            // ndNumCount is reset only when a new tab is created, so it counts hero entries since
            // the latest new tab. It matches a per-tab count when all entries of one type arrive
            // together.
            int ndNumCount = 0;
            for (i = 0; i < ND_Notice.Indexes.Count; i++)
            {
                j = ndIndex.IndexOf(ND_Notice.Indexes[i].IndexType);
                if (j == -1)
                {
                    // A fifth distinct type gets no tab, and the continue skips its entries whole,
                    // including any extra button.
                    if (ndIndex.Count < 4)
                    {
                        j = ndIndex.Count;
                        ndIndex.Add(ND_Notice.Indexes[i].IndexType);
                        ndIndexName.Add(GetNoticeIndexName(ND_Notice.Indexes[i].IndexType));
                        ndNumCount = 0;
                        ND_Panel.heroItem1List.Add(-1);
                        ND_Panel.heroItem2List.Add(-1);
                    }
                    else
                        continue;
                }
                // Content type 1 treats the content as a hero ID and shows a fixed 440-unit block.
                // Its stats are computed at the hero's maximum level for the wake count of its
                // star.
                if (ND_Notice.Indexes[i].IndexContentType == 1)
                {
                    // The hero block hangs under the tab's item parent, not inside a text block,
                    // so it does not change ndHeight.
                    UnityEngine.GameObject temp = HelperTools.NewUI("ND_Hero");
                    temp.transform.parent = ND_PanelItemParent[j].transform;
                    M_ND_HeroItemScript ndHeroScript = temp.GetComponent<M_ND_HeroItemScript>();

                    ndHeroScript.ND_TitleLabel.text = ND_Notice.Indexes[i].IndexName;
                    // int.Parse throws on non-numeric content, and the dictionary lookups below
                    // throw for an unknown hero, star, skill or passive ID.
                    int gameDataId = int.Parse(ND_Notice.Indexes[i].IndexContent);
                    HeroConfig.HERO gameData = HeroConfig.HeroDict[gameDataId];
                    ndHeroScript.ND_HeroNameLabel.text = gameData.Name;

                    int wakeTimes = HeroConfig.HeroStarDict[gameData.Star].WakeTimes;
                    int lvMax = DataProcessing.CalculateHeroMaxLevel(gameData, wakeTimes);
                    ndHeroScript.ND_ATKLabel.text = (DataProcessing.CalculateHeroATKNaked(gameData, lvMax, 0, wakeTimes)).ToString();
                    ndHeroScript.ND_DEFLabel.text = (DataProcessing.CalculateHeroDEFNaked(gameData, lvMax, 0, wakeTimes)).ToString();
                    ndHeroScript.ND_AGILabel.text = (DataProcessing.CalculateHeroAGINaked(gameData, lvMax, 0, wakeTimes)).ToString();
                    ndHeroScript.ND_MIGLabel.text = (DataProcessing.CalculateHeroMIGNaked(gameData, lvMax, 0, wakeTimes)).ToString();
                    ndHeroScript.ND_HPLabel.text = (DataProcessing.CalculateHeroHPNaked(gameData, lvMax, 0, wakeTimes)).ToString();
                    ndHeroScript.ND_LUKLabel.text = (DataProcessing.CalculateHeroLUCKNaked(gameData)).ToString();

                    // Stars from index Star up to 6 are hidden, so a hero with Star 4 keeps stars
                    // 0 to 3. ND_StarList needs at least 7 entries.
                    for (k = gameData.Star; k < 7; k++)
                        ndHeroScript.ND_StarList[k].gameObject.SetActive(false);

                    int cardWake = DataProcessing.GetHeroActiveSkill(gameData, wakeTimes);
                    ndHeroScript.ND_Skill1Label.text = SkillConfig.SkillDict[cardWake].Name;
                    // The second skill line joins the race and career passive names with a middle
                    // dot.
                    ndHeroScript.ND_Skill2Label.text = PassiveConfig.PassiveDescDict[gameData.Race].Name + " · " + PassiveConfig.PassiveDescDict[gameData.Career].Name;
                    // Without a title passive, the fourth skill line shows script text 32 and an
                    // empty brief description.
                    if (gameData.Title > 0)
                    {
                        ndHeroScript.ND_Skill4Label.text = PassiveConfig.PassiveDescDict[gameData.Title].Name;
                        ndHeroScript.ND_Skill4BriefDescriptionLabel.text = PassiveConfig.PassiveDescDict[gameData.Title].BriefDescription;
                    }
                    else
                    {
                        ndHeroScript.ND_Skill4Label.text = ScriptConfig.ScriptDict[32].Description;
                        ndHeroScript.ND_Skill4BriefDescriptionLabel.text = string.Empty;
                    }
                    ndHeroScript.elementSprite.spriteName = DataProcessing.GetCardElementName(gameData);
                    // Every skill button carries this hero ID, so ND_SkillBtnFunc can open the
                    // skill tip for the right hero.
                    for (k = 0; k < ndHeroScript.ND_SkillBtns.Count; k++)
                    {
                        ndHeroScript.ND_SkillBtns[k].GetComponent<M_ND_SkillBtnScript>().heroID = gameDataId;
                    }

                    if (j >= 0 && j < 4)
                    {
                        // The block is centred 220 below the current top edge. The first hero in a
                        // tab sits at y 160, and the next top edge becomes -60.
                        temp.transform.localPosition = new UnityEngine.Vector3(0, ndy[j] - 220, 0);
                        ndy[j] -= 440;
                        ddy[j] += 440;
                    }

                    // Only the first two hero entries counted by ndNumCount get a model. The first
                    // uses modelMaterial1 and fills heroItem1List; the second uses modelMaterial2
                    // and fills heroItem2List. A third only logs an error, and its material is not
                    // assigned here.
                    if (ndNumCount == 0)
                    {
                        ND_Panel.heroItem1List[j] = gameDataId;
                        ndHeroScript.ND_ModelTexture.material = ndHeroScript.modelMaterial1;
                        ndNumCount += 1;
                        UnityEngine.Debug.Log("Hero  camera 1:" + ndNumCount);
                    }
                    else if (ndNumCount == 1)
                    {
                        ND_Panel.heroItem2List[j] = gameDataId;
                        ndHeroScript.ND_ModelTexture.material = ndHeroScript.modelMaterial2;
                        ndNumCount += 1;
                        UnityEngine.Debug.Log("Hero  camera 2:" + ndNumCount);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("U LIAR modelCamera Used Up");
                    }
                }
                else if (ND_Notice.Indexes[i].IndexContentType == 2)
                {
                    // Content type 2 with a title starts a new text block. With an empty title it
                    // adds another paragraph to the current block.
                    if (ND_Notice.Indexes[i].IndexName != string.Empty)
                    {
                        // Before a new block replaces the tab's current one, the current one is
                        // closed. Its border is scaled to 780 by its height, it is placed at the
                        // top edge, and the edge moves down by its height plus a 20-unit gap.
                        if (ndInstantiate[j] != null && ndTextScript[j] != null)
                        {
                            ndTextScript[j].ND_Border.transform.localScale = new UnityEngine.Vector3(780, ndHeight[j]);
                            ndInstantiate[j].transform.localPosition = new UnityEngine.Vector3(0, ndy[j]);
                            ndy[j] -= ndHeight[j] + 20; ddy[j] += ndHeight[j] + 20;
                        }
                        // The new block is only positioned when it is closed, here or after the
                        // loop, because its final height is not known yet.
                        ndInstantiate[j] = HelperTools.NewUI("ND_Text");
                        ndInstantiate[j].transform.parent = ND_PanelItemParent[j].transform;
                        ndTextScript[j] = ndInstantiate[j].GetComponent<M_ND_TextItemScript>();
                        ndTextScript[j].ND_TitleLabel.text = ND_Notice.Indexes[i].IndexName;
                        ndTextScript[j].ND_ContentLabel.text = ND_Notice.Indexes[i].IndexContent;
                        // The block height starts at 100 plus 25 per unit of the content label's
                        // relativeSize.y; a value of 3 gives 175.
                        UnityEngine.Vector2 temp2 = ndTextScript[j].ND_ContentLabel.relativeSize;
                        ndHeight[j] = 100 + (int)(25 * temp2.y);
                    }
                    else
                    {
                        // An untitled paragraph is placed inside the current block at x -346, just
                        // below the height used so far. It grows that height by 60 plus 25 per
                        // unit of its relative height. It relies on a titled text entry earlier in
                        // the same tab, since ndInstantiate[j] is its parent.
                        UnityEngine.GameObject temp = HelperTools.NewUI("ND_ContentLabel");
                        temp.GetComponent<UILabel>().text = ND_Notice.Indexes[i].IndexContent;
                        temp.transform.parent = ndInstantiate[j].transform;
                        temp.transform.localPosition = new UnityEngine.Vector3(-346, -ndHeight[j], -2);
                        UnityEngine.Vector2 temp3 = temp.GetComponent<UILabel>().relativeSize;
                        ndHeight[j] += 60 + (int)(25 * temp3.y);
                    }
                }
                else if (ND_Notice.Indexes[i].IndexContentType == 6)
                {
                    // Content type 6 separates entries with '#'. Each entry splits on '|' into day
                    // text, description and a reward "kind:id:count", and the rewards form one row
                    // inside the current text block.
                    System.String ndPrepareReward = ND_Notice.Indexes[i].IndexContent;
                    string[] ndSplitStr = ndPrepareReward.Split(new char[] { '#' });
                    for (k = 0; k < ndSplitStr.Length; k++)
                    {
                        UnityEngine.GameObject temp = HelperTools.NewUI("ND_PrepareReward");
                        temp.transform.parent = ndInstantiate[j].transform;
                        // Rewards step 190 units right from x -285, so four of them sit at -285,
                        // -95, 95 and 285, all 125 below the block's current height.
                        temp.transform.localPosition = new UnityEngine.Vector3(-285 + k * 190, -ndHeight[j] - 125, -1);
                        M_ND_PrepareRewardItemScript ndPrepareScript = temp.GetComponent<M_ND_PrepareRewardItemScript>();

                        string[] ss = ndSplitStr[k].Split(new char[] { '|' });
                        ndPrepareScript.ND_DayLabel.text = ss[0];
                        ndPrepareScript.ND_DescLabel.text = ss[1];
                        string[] ss2 = ss[2].Split(new char[] { ':' });
                        // Kind 1 shows a hero card border and icon for the ID. Other kinds show
                        // the item icon instead: from ItemConfig for kind 2, or a fixed sprite for
                        // kinds 3, 4 and 5, which do not read the ID.
                        if (int.Parse(ss2[0]) == 1)
                        {
                            ndPrepareScript.ND_HeroBorder.gameObject.SetActive(true);
                            ndPrepareScript.ND_HeroIcon.gameObject.SetActive(true);
                            ndPrepareScript.ND_ItemBorder.gameObject.SetActive(false);
                            ndPrepareScript.ND_ItemIcon.gameObject.SetActive(false);
                            ndPrepareScript.ND_HeroBorder.spriteName = DataProcessing.GetCardBorderName(int.Parse(ss2[1]));
                            ndPrepareScript.ND_HeroIcon.spriteName = DataProcessing.GetCardIcon(int.Parse(ss2[1]));
                        }
                        else
                        {
                            ndPrepareScript.ND_HeroBorder.gameObject.SetActive(false);
                            ndPrepareScript.ND_HeroIcon.gameObject.SetActive(false);
                            ndPrepareScript.ND_ItemBorder.gameObject.SetActive(true);
                            ndPrepareScript.ND_ItemIcon.gameObject.SetActive(true);
                            if (int.Parse(ss2[0]) == 2)
                                ndPrepareScript.ND_ItemIcon.spriteName = ItemConfig.ItemDict[int.Parse(ss2[1])].Icon;
                            else if (int.Parse(ss2[0]) == 3)
                                ndPrepareScript.ND_ItemIcon.spriteName = "gold";
                            else if (int.Parse(ss2[0]) == 4)
                                ndPrepareScript.ND_ItemIcon.spriteName = "crystal";
                            else if (int.Parse(ss2[0]) == 5)
                                ndPrepareScript.ND_ItemIcon.spriteName = "diamond";
                        }
                        // The count is parsed to int before printing, so "007" shows as X7.
                        ndPrepareScript.ND_NumLabel.text = "X" + int.Parse(ss2[2]);
                    }
                    // The reward row adds 270 to the block once, however many rewards it holds.
                    ndHeight[j] += 270;
                }
                else if (ND_Notice.Indexes[i].IndexContentType == 3 || ND_Notice.Indexes[i].IndexContentType == 4 || ND_Notice.Indexes[i].IndexContentType == 5)
                {
                    // Content types 3, 4 and 5 separate rows with '|'. Each row is
                    // "requirement[kind:id:count#kind:id:count...]" and is drawn as its own
                    // 160-unit row inside the current text block.
                    System.String ndScoreReward = ND_Notice.Indexes[i].IndexContent;
                    string[] ndSplitStr = ndScoreReward.Split(new char[] { '|' });
                    for (k = 0; k < ndSplitStr.Length; k++)
                    {
                        UnityEngine.GameObject temp = HelperTools.NewUI("ND_ScoreReward");
                        temp.transform.parent = ndInstantiate[j].transform;
                        temp.transform.localPosition = new UnityEngine.Vector3(0, -ndHeight[j] - 70, -1);
                        M_ND_ScoreRewardItemScript ndScoreRewardScript = temp.GetComponent<M_ND_ScoreRewardItemScript>();

                        // Splitting on both brackets puts the requirement in ss[0] and the reward
                        // list in ss[1]. For "A [1:5:2#3:0:100]" the requirement label becomes
                        // "A", because the last character before the bracket is dropped.
                        string[] ss = ndSplitStr[k].Split(new char[] { '[', ']' });
                        ndScoreRewardScript.Require.text = ss[0].Substring(0, ss[0].Length - 1);
                        string[] ss2 = ss[1].Split(new char[] { '#' });
                        // At most four rewards show per row; extra ones are ignored. Each shown
                        // slot is activated here, and the loop after this one hides the rest.
                        for (l = 0; l < ss2.Length && l < 4; l++)
                        {
                            string[] ss3 = ss2[l].Split(new char[] { ':' });
                            ndScoreRewardScript.ScoreReward[l].gameObject.SetActive(true);
                            if (int.Parse(ss3[0]) == 1)
                            {
                                ndScoreRewardScript.HeroBorder[l].gameObject.SetActive(true);
                                ndScoreRewardScript.HeroIcon[l].gameObject.SetActive(true);
                                ndScoreRewardScript.ItemBorder[l].gameObject.SetActive(false);
                                ndScoreRewardScript.ItemIcon[l].gameObject.SetActive(false);
                                ndScoreRewardScript.HeroBorder[l].spriteName = DataProcessing.GetCardBorderName(int.Parse(ss3[1]));
                                ndScoreRewardScript.HeroIcon[l].spriteName = DataProcessing.GetCardIcon(int.Parse(ss3[1]));
                                // Besides the sprite, the clickable slot gets the card ID and the
                                // Card type, so a tap can show the reward.
                                ndScoreRewardScript.generalClickableItemList[l].itemID = int.Parse(ss3[1]);
                                ndScoreRewardScript.generalClickableItemList[l].type = UIGeneralItem.UIGeneralItemType.Card;
                            }
                            else
                            {
                                ndScoreRewardScript.HeroBorder[l].gameObject.SetActive(false);
                                ndScoreRewardScript.HeroIcon[l].gameObject.SetActive(false);
                                ndScoreRewardScript.ItemBorder[l].gameObject.SetActive(true);
                                ndScoreRewardScript.ItemIcon[l].gameObject.SetActive(true);
                                if (int.Parse(ss3[0]) == 2)
                                {
                                    ndScoreRewardScript.ItemIcon[l].spriteName = ItemConfig.ItemDict[int.Parse(ss3[1])].Icon;
                                    ndScoreRewardScript.generalClickableItemList[l].itemID = int.Parse(ss3[1]);
                                    ndScoreRewardScript.generalClickableItemList[l].type = UIGeneralItem.UIGeneralItemType.Item;
                                }
                                else if (int.Parse(ss3[0]) == 3)
                                {
                                    ndScoreRewardScript.ItemIcon[l].spriteName = "gold";
                                    ndScoreRewardScript.generalClickableItemList[l].itemID = (int)ITEM_ID.Gold;
                                    ndScoreRewardScript.generalClickableItemList[l].type = UIGeneralItem.UIGeneralItemType.Item;
                                }
                                else if (int.Parse(ss3[0]) == 4)
                                {
                                    ndScoreRewardScript.ItemIcon[l].spriteName = "crystal";
                                    ndScoreRewardScript.generalClickableItemList[l].itemID = (int)ITEM_ID.Crystal;
                                    ndScoreRewardScript.generalClickableItemList[l].type = UIGeneralItem.UIGeneralItemType.Item;
                                }
                                else if (int.Parse(ss3[0]) == 5)
                                {
                                    ndScoreRewardScript.ItemIcon[l].spriteName = "diamond";
                                }
                            }
                            ndScoreRewardScript.NumLabel[l].text = "X" + int.Parse(ss3[2]);
                        }
                        // l continues from where the reward loop stopped, so a row with two
                        // rewards hides slots 2 and 3.
                        for (; l < 4; l++)
                            ndScoreRewardScript.ScoreReward[l].gameObject.SetActive(false);
                        // Each row adds 160 to the block; the row was placed 70 below the height
                        // before this add.
                        ndHeight[j] += 160;
                    }
                }
                // A positive AdditionalButtonType appends a button to the current text block, 30
                // below its height, and grows the block by 70. Types 1 and 2 set the button's
                // type, which later reaches ND_ContentBtnFunc, and its label from script text 164
                // or 165. Other positive values leave the type and label as they are.
                if (ND_Notice.Indexes[i].AdditionalButtonType > 0)
                {
                    UnityEngine.GameObject temp = HelperTools.NewUI("ND_ContentBtn");
                    M_ND_ContentBtnScript ndContentBtnScript = temp.GetComponent<M_ND_ContentBtnScript>();
                    temp.transform.parent = ndInstantiate[j].transform;
                    temp.transform.localPosition = new UnityEngine.Vector3(0, -ndHeight[j] - 30, -2);
                    if (ND_Notice.Indexes[i].AdditionalButtonType == 1)
                    {
                        ndContentBtnScript.type = 1;
                        ndContentBtnScript.label.text = ScriptConfig.ScriptDict[164].Description;
                    }
                    else if (ND_Notice.Indexes[i].AdditionalButtonType == 2)
                    {
                        ndContentBtnScript.type = 2;
                        ndContentBtnScript.label.text = ScriptConfig.ScriptDict[165].Description;
                    }
                    ndHeight[j] += 70;
                }
            }
            // After all entries, each tab's last open text block is closed the same way as above,
            // and the tab's box collider is sized to the height used.
            for (k = 0; k < 4; k++)
            {
                if (ndInstantiate[k] != null && ndTextScript[k] != null)
                {
                    ndTextScript[k].ND_Border.transform.localScale = new UnityEngine.Vector3(780, ndHeight[k]);
                    ndInstantiate[k].transform.localPosition = new UnityEngine.Vector3(0, ndy[k]);
                    ndy[k] -= ndHeight[k] + 20; ddy[k] += ndHeight[k] + 20;
                }
                UnityEngine.BoxCollider temp2 = ND_Panel.PanelContentParent[k].GetComponent<UnityEngine.BoxCollider>();
                // The collider spans from y 400 down to 400 minus ddy. Example: a tab with one
                // hero and a 175-unit text block has ddy 635 (440 + 175 + 20), centre 400 - 317 =
                // 83 after integer halving, and size 780 by 635. A tab with no items gets a
                // zero-height collider.
                temp2.center = new UnityEngine.Vector3(0, 400 - ddy[k] / 2, 0);
                temp2.size = new UnityEngine.Vector3(780, ddy[k], 0);
            }
            // One tab button per distinct type shows its name from GetNoticeIndexName. The first
            // is marked selected, and unused buttons are hidden.
            for (k = 0; k < ndIndex.Count; k++)
            {
                ND_Panel.CheckBtn[k].gameObject.SetActive(true);
                ND_Panel.CheckBtnLabel[k].text = ndIndexName[k];

                if (k == 0)
                    ND_Panel.CheckBtnBg[k].spriteName = "TabSelected";
                else
                    ND_Panel.CheckBtnBg[k].spriteName = "TabUnselect";
            }
            for (k = ndIndex.Count; k < 4; k++)
                ND_Panel.CheckBtn[k].gameObject.SetActive(false);

            // The first panel is shown and its hero models refreshed, the same state
            // ND_Tab1Response produces.
            ND_Panel.Panel[0].SetActive(true);
            ND_Panel.Panel[1].SetActive(false);
            ND_Panel.Panel[2].SetActive(false);
            ND_Panel.Panel[3].SetActive(false);

            // This reads heroItem1List[0], so at least one entry must have created a tab.
            ND_RefreshModelCamera(ND_Panel, 0);
        }
    }

    /// <summary>
    /// The four tab responses differ only in which panel and tab background they select and which
    /// tab index they pass to ND_RefreshModelCamera.
    /// </summary>
    void ND_Tab1Response()
    {
        {
            M_ND_PanelScript ND_Panel = NoticeDetail.GetComponent<M_ND_PanelScript>();
            ND_Panel.Panel[0].SetActive(true);
            ND_Panel.Panel[1].SetActive(false);
            ND_Panel.Panel[2].SetActive(false);
            ND_Panel.Panel[3].SetActive(false);
            ND_Panel.CheckBtnBg[0].spriteName = "TabSelected";
            ND_Panel.CheckBtnBg[1].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[2].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[3].spriteName = "TabUnselect";

            ND_RefreshModelCamera(ND_Panel, 0);
        }
    }
    void ND_Tab2Response()
    {
        {
            M_ND_PanelScript ND_Panel = NoticeDetail.GetComponent<M_ND_PanelScript>();
            ND_Panel.Panel[0].SetActive(false);
            ND_Panel.Panel[1].SetActive(true);
            ND_Panel.Panel[2].SetActive(false);
            ND_Panel.Panel[3].SetActive(false);
            ND_Panel.CheckBtnBg[0].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[1].spriteName = "TabSelected";
            ND_Panel.CheckBtnBg[2].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[3].spriteName = "TabUnselect";

            ND_RefreshModelCamera(ND_Panel, 1);
        }
    }
    void ND_Tab3Response()
    {
        {
            M_ND_PanelScript ND_Panel = NoticeDetail.GetComponent<M_ND_PanelScript>();
            ND_Panel.Panel[0].SetActive(false);
            ND_Panel.Panel[1].SetActive(false);
            ND_Panel.Panel[2].SetActive(true);
            ND_Panel.Panel[3].SetActive(false);
            ND_Panel.CheckBtnBg[0].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[1].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[2].spriteName = "TabSelected";
            ND_Panel.CheckBtnBg[3].spriteName = "TabUnselect";

            ND_RefreshModelCamera(ND_Panel, 2);
        }
    }
    void ND_Tab4Response()
    {
        {
            M_ND_PanelScript ND_Panel = NoticeDetail.GetComponent<M_ND_PanelScript>();
            ND_Panel.Panel[0].SetActive(false);
            ND_Panel.Panel[1].SetActive(false);
            ND_Panel.Panel[2].SetActive(false);
            ND_Panel.Panel[3].SetActive(true);
            ND_Panel.CheckBtnBg[0].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[1].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[2].spriteName = "TabUnselect";
            ND_Panel.CheckBtnBg[3].spriteName = "TabSelected";

            ND_RefreshModelCamera(ND_Panel, 3);
        }
    }
    /// <summary>
    /// Shows up to two hero models recorded for the tab and stores their IDs in OPI_CameraItem1 and
    /// OPI_CameraItem2. A slot without a hero (-1) is skipped and keeps whatever model and ID it
    /// showed before. tabNum must be below the tab count, since each list has one entry per tab.
    /// </summary>
    void ND_RefreshModelCamera(M_ND_PanelScript script, int tabNum)
    {
        {
            if (script.heroItem1List[tabNum] > 0)
            {
                ShowHeroModelAtPos1(script.heroItem1List[tabNum], 0);
                OPI_CameraItem1 = script.heroItem1List[tabNum];
            }
            if (script.heroItem2List[tabNum] > 0)
            {
                ShowHeroModelAtPos2(script.heroItem2List[tabNum], 0);
                OPI_CameraItem2 = script.heroItem2List[tabNum];
            }
        }
    }
    /// <summary>
    /// Type 1 closes both notice panels, opens the comrade add panel and requests the recommend
    /// list. Type 2 closes them, shows the wait panel and requests the store card list. Other types
    /// do nothing.
    /// </summary>
    void ND_ContentResponse(int type)
    {
        if (type == 1)
        {
            ExitNoticeDetailPanel();
            ExitNoticePanel();
            EnterComradeAddPanel();
            EnterFuncUIPanel(UI_FUNC_STATE.MainState);
            NetSender.instance.SEND_SOCIAL_COMRADE_RECOMMEND_LIST();
        }
        else if (type == 2)
        {
            ExitNoticeDetailPanel();
            ExitNoticePanel();
            EnterWaitServerPanel();
            EnterFuncUIPanel(UI_FUNC_STATE.MainState);
            NetSender.instance.SEND_STORE_CARD_LIST();
        }
    }

    /// <summary>
    /// Passes the wake count of the hero's star, the same count ND_PanelInit used for the stats, so
    /// the tip matches the panel.
    /// </summary>
    void ND_SkillResponse(int heroID, int index)
    {
        {
            HeroConfig.HERO gameData = HeroConfig.HeroDict[heroID];
            HeroConfig.HERO_STAR heroStar = HeroConfig.HeroStarDict[gameData.Star];
            EnterSkillTipHero(heroID, index, heroStar.WakeTimes);
        }
    }

    void ND_CloseBtnFunc()
    {
        ExitNoticeDetailPanel();
    }

    /// <summary>
    /// These button handlers only forward to the matching response method.
    /// </summary>
    void ND_Tab1BtnFunc()
    {
        ND_Tab1Response();
    }
    void ND_Tab2BtnFunc()
    {
        ND_Tab2Response();
    }
    void ND_Tab3BtnFunc()
    {
        ND_Tab3Response();
    }
    void ND_Tab4BtnFunc()
    {
        ND_Tab4Response();
    }
    void ND_ContentBtnFunc(int type)
    {
        ND_ContentResponse(type);
    }
    void ND_SkillBtnFunc(int heroID, int index)
    {
        ND_SkillResponse(heroID, index);
    }
    //  使用喇叭
    public void EnterUseHornPanel(System.Action<int> useAction, int recoverEnergy)
    {
        // The callback later receives the chosen item ID. recoverEnergy is a parameter of the tip
        // text and also the number of small drinks the first option needs.
        UH_UseAction = useAction;
        UH_RecoverEnergy = recoverEnergy;
        UH_OpenPanel();
        UH_PanelInOut(true);
    }
    /// <summary>
    /// Close type 1 is a plain close: the tween-end callback only hides the panel.
    /// </summary>
    void ExitUseHornPanel()
    {
        UH_CloseType = 1;
        UH_PanelInOut(false);
    }

    #region UI
    /// <summary>
    /// The panel is activated and its counts refreshed before the opening tween begins.
    /// </summary>
    void UH_OpenPanel()
    {
        UseHorn.gameObject.SetActive(true);
        UH_PanelInit();
    }
    void UH_ClosePanel()
    {
        UseHorn.gameObject.SetActive(false);
    }
    /// <summary>
    /// Opening scales from 0.9 to 1 with a bounce; closing goes from 1 to 0.9 with ease-out, both
    /// over 0.15. UH_InOutType records the direction for UH_TweenScaleInOutOver, which runs when
    /// the tween ends.
    /// </summary>
    void UH_PanelInOut(bool isIn)
    {
        UnityEngine.Vector3 v1; UnityEngine.Vector3 v2; UIBaseTween.Method method;
        if (isIn)
        {
            UH_InOutType = UI_INOUT_TYPE.In;
            v1 = new UnityEngine.Vector3(0.9f, 0.9f, 1.0f);
            v2 = new UnityEngine.Vector3(1.0f, 1.0f, 1.0f);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            UH_InOutType = UI_INOUT_TYPE.Out;
            v1 = new UnityEngine.Vector3(1.0f, 1.0f, 1.0f);
            v2 = new UnityEngine.Vector3(0.9f, 0.9f, 1.0f);
            method = UIBaseTween.Method.EaseOut;
        }
        UseHorn.Begin(v1, v2, 0.15f, method);
    }
    void UH_PanelInit()
    {
        // Tip text 356 is formatted with the required energy amount.
        UH_TipsLabel.text = ScriptConfig.GetText(356, UH_RecoverEnergy);
        int smallNum = 0, bigNum = 0;
        // Both drink counts come from the item list. If an ID occurs more than once the last entry
        // wins, and a missing item counts as 0.
        for (int i = 0; i < mPlayerInfo.Items.Items.Count; i++)
        {
            C_Item cPackageItem = mPlayerInfo.Items.Items[i];
            if (cPackageItem.ItemID == (int)ITEM_ID.Small_EnergyDrink)
                smallNum = cPackageItem.Num;
            else if (cPackageItem.ItemID == (int)ITEM_ID.Big_EnergyDrink)
                bigNum = cPackageItem.Num;
        }
        UH_SmallNum.text = smallNum.ToString();
        UH_BigNum.text = bigNum.ToString();
    }
    #endregion
    #region 逻辑
    /// <summary>
    /// The small-drink option needs at least UH_RecoverEnergy units. With enough, the callback
    /// runs, the panel closes and the wait panel opens. Otherwise close type 3 makes the tween-end
    /// callback show alert text 357.
    /// </summary>
    void UH_Use1Response()
    {
        int num = 0;
        // Only the first entry with the small-drink ID is counted, unlike UH_PanelInit, where the
        // last one wins.
        for (int i = 0; i < mPlayerInfo.Items.Items.Count; i++)
        {
            C_Item cPackageItem = mPlayerInfo.Items.Items[i];
            if (cPackageItem.ItemID == (int)ITEM_ID.Small_EnergyDrink)
            {
                num = cPackageItem.Num;
                break;
            }
        }
        if (num >= UH_RecoverEnergy)
        {
            UH_UseAction((int)ITEM_ID.Small_EnergyDrink);
            ExitUseHornPanel();
            EnterWaitServerPanel();
        }
        else
        {
            // The close type must be set before the closing tween starts, because
            // UH_TweenScaleInOutOver reads it only when the tween ends.
            UH_CloseType = 3;
            UH_PanelInOut(false);
        }
    }
    /// <summary>
    /// The big-drink option needs one unit. When none is held, close type 2 makes the tween-end
    /// callback open the diamond panel with UH_UseItemAction, so that panel can send the big-drink
    /// ID to the same stored callback.
    /// </summary>
    void UH_Use2Response()
    {
        int num = 0;
        for (int i = 0; i < mPlayerInfo.Items.Items.Count; i++)
        {
            C_Item cPackageItem = mPlayerInfo.Items.Items[i];
            if (cPackageItem.ItemID == (int)ITEM_ID.Big_EnergyDrink)
            {
                num = cPackageItem.Num;
                break;
            }
        }
        if (num >= 1)
        {
            UH_UseItemAction();
            ExitUseHornPanel();
            EnterWaitServerPanel();
        }
        else
        {
            UH_CloseType = 2;
            UH_PanelInOut(false);
        }
    }
    void UH_UseItemAction()
    {
        UH_UseAction((int)ITEM_ID.Big_EnergyDrink);
    }
    void UH_CloseResponse()
    {
        ExitUseHornPanel();
    }
    #endregion
    #region 动画回调
    /// <summary>
    /// Runs at the end of each scale tween. Opening needs no follow-up. Closing hides the panel and
    /// then acts on UH_CloseType: 1 does nothing more, 2 opens the diamond panel with kind 1, 3
    /// shows alert text 357.
    /// </summary>
    void UH_TweenScaleInOutOver()
    {
        switch (UH_InOutType)
        {
            case UI_INOUT_TYPE.In:
                {

                }
                break;
            case UI_INOUT_TYPE.Out:
                {
                    UH_ClosePanel();
                    switch (UH_CloseType)
                    {
                        case 1:
                            break;
                        case 2:
                            {
                                EnterUseDiamondPanel(1, UH_UseItemAction);
                            }
                            break;
                        case 3:
                            {
                                EnterGameAlert(ScriptConfig.GetText(357));
                            }
                            break;
                        default:
                            break;
                    }
                }
                break;
            default:
                break;
        }
    }
    #endregion
    /// <summary>
    /// Index 1 picks the small-drink option and 2 the big one; other values are ignored.
    /// </summary>
    void UH_UseBtnFunc(int index)
    {
        switch (index)
        {
            case 1:
                UH_Use1Response();
                break;
            case 2:
                UH_Use2Response();
                break;
        }
    }
    void UH_CloseBtnFunc()
    {
        UH_CloseResponse();
    }
    void UH_TweenScaleFunc()
    {
        UH_TweenScaleInOutOver();
    }

    //  使用Grass
    public void EnterUseGrassPanel(System.Action<int> useAction)
    {
        // Works like the horn panel, but the counts come from GameData.GetItemNum and each option
        // needs only one unit.
        UG_UseAction = useAction;
        UG_OpenPanel();
        UG_PanelInOut(true);
    }
    void ExitUseGrassPanel()
    {
        UG_CloseType = 1;
        UG_PanelInOut(false);
    }

    #region UI
    void UG_OpenPanel()
    {
        UseGrass.gameObject.SetActive(true);
        UG_PanelInit();
    }
    void UG_ClosePanel()
    {
        UseGrass.gameObject.SetActive(false);
    }
    void UG_PanelInOut(bool isIn)
    {
        UnityEngine.Vector3 v1; UnityEngine.Vector3 v2; UIBaseTween.Method method;
        if (isIn)
        {
            UG_InOutType = UI_INOUT_TYPE.In;
            v1 = new UnityEngine.Vector3(0.9f, 0.9f, 1.0f);
            v2 = new UnityEngine.Vector3(1.0f, 1.0f, 1.0f);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            UG_InOutType = UI_INOUT_TYPE.Out;
            v1 = new UnityEngine.Vector3(1.0f, 1.0f, 1.0f);
            v2 = new UnityEngine.Vector3(0.9f, 0.9f, 1.0f);
            method = UIBaseTween.Method.EaseOut;
        }
        UseGrass.Begin(v1, v2, 0.15f, method);
    }
    void UG_PanelInit()
    {
        int smallNum = GameData.instance.GetItemNum(ITEM_ID.Small_Grass);
        int bigNum = GameData.instance.GetItemNum(ITEM_ID.Big_Grass);
        UG_SmallNum.text = smallNum.ToString();
        UG_BigNum.text = bigNum.ToString();
    }
    #endregion
    #region 逻辑
    /// <summary>
    /// With no small grass, close type 3 leads to alert text 358 once the closing tween ends.
    /// </summary>
    void UG_Use1Response()
    {
        int num = GameData.instance.GetItemNum(ITEM_ID.Small_Grass);
        if (num >= 1)
        {
            UG_UseAction((int)ITEM_ID.Small_Grass);
            ExitUseGrassPanel();
            EnterWaitServerPanel();
        }
        else
        {
            UG_CloseType = 3;
            UG_PanelInOut(false);
        }
    }
    /// <summary>
    /// With no big grass, close type 2 opens the diamond panel with kind 2 and UG_UseItemAction as
    /// its callback.
    /// </summary>
    void UG_Use2Response()
    {
        int num = GameData.instance.GetItemNum(ITEM_ID.Big_Grass);
        if (num >= 1)
        {
            UG_UseItemAction();
            ExitUseGrassPanel();
            EnterWaitServerPanel();
        }
        else
        {
            UG_CloseType = 2;
            UG_PanelInOut(false);
        }
    }
    void UG_UseItemAction()
    {
        UG_UseAction((int)ITEM_ID.Big_Grass);
    }
    void UG_CloseResponse()
    {
        ExitUseGrassPanel();
    }
    #endregion
    #region 动画回调
    /// <summary>
    /// Mirrors UH_TweenScaleInOutOver for the grass panel, reading UG_CloseType.
    /// </summary>
    void UG_TweenScaleInOutOver()
    {
        switch (UG_InOutType)
        {
            case UI_INOUT_TYPE.In:
                {

                }
                break;
            case UI_INOUT_TYPE.Out:
                {
                    UG_ClosePanel();
                    switch (UG_CloseType)
                    {
                        case 1:
                            break;
                        case 2:
                            {
                                EnterUseDiamondPanel(2, UG_UseItemAction);
                            }
                            break;
                        case 3:
                            {
                                EnterGameAlert(ScriptConfig.GetText(358));
                            }
                            break;
                        default:
                            break;
                    }
                }
                break;
            default:
                break;
        }
    }
    #endregion
    void UG_UseBtnFunc(int index)
    {
        switch (index)
        {
            case 1:
                UG_Use1Response();
                break;
            case 2:
                UG_Use2Response();
                break;
        }
    }
    void UG_CloseBtnFunc()
    {
        UG_CloseResponse();
    }
    void UG_TweenScaleFunc()
    {
        UG_TweenScaleInOutOver();
    }


    #region 判断逻辑
    /// <summary>
    /// Fails only when the card count is strictly above the limit, so a player exactly at the limit
    /// passes. On failure, alert text 2 is shown before returning false.
    /// </summary>
    bool CheckPlayerHeroLimit()
    {
        if (mPlayerInfo.Cards.Cards.Count > GameData.instance.GetHeroLimit())
        {
            EnterGameAlert(ScriptConfig.GetText(2));
            return false;
        }
        return true;
    }
    #endregion
    #region 获得对象
    /// <summary>
    /// A linear scan that returns the first card with this instance ID, or null when none matches.
    /// </summary>
    public C_Card GetCardByInstanceID(int instanceID)
    {
        for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card cCard = mPlayerInfo.Cards.Cards[i];
            if (cCard.InstanceID == instanceID)
            {
                return cCard;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the formation whose ID equals LastUsedFormationId, or null when no formation in the
    /// list has it.
    /// </summary>
    C_Formation GetCommonFormation()
    {
        int lastFormationID = mPlayerInfo.Formations.LastUsedFormationId;
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation cCommonFormation = mPlayerInfo.Formations.Formations[i];
            if (cCommonFormation.FormationID == lastFormationID)
                return cCommonFormation;
        }
        return null;
    }
    #endregion
    #region 其他
    /// <summary>
    /// Formats the time since leaveTime in the largest whole unit. Over 30 days gives "&gt;30" with
    /// the day text; 1 to 30 days gives the day count; then come hours, then minutes; under a
    /// minute gives "&lt;1" with the minute text. Example: 90 minutes ago yields 1 followed by text
    /// 167.
    /// </summary>
    public string GetFriendLeftTime(long leaveTime)
    {
        long offsetMS = GameTimeManager.instance.Local_MS - leaveTime;
        int dayTime = (int)(offsetMS / (long)GameTimeManager.MS_OneDAY);
        if (dayTime > 30)
        {
            return ">30" + ScriptConfig.GetText(166);
        }
        if (dayTime > 0)
        {
            return dayTime + ScriptConfig.GetText(166);
        }
        // Once the day checks have passed, a non-negative offset is under one day, so dayTime is 0
        // and offsetMS2 is the whole offset.
        int offsetMS2 = (int)(offsetMS - dayTime * GameTimeManager.MS_OneDAY);
        int hourTime = offsetMS2 / GameTimeManager.MS_OneHOUR;
        if (hourTime > 0)
        {
            return hourTime + ScriptConfig.GetText(167);
        }
        // hourTime is 0 whenever this runs, so the subtraction leaves offsetMS2 unchanged.
        offsetMS2 -= hourTime * GameTimeManager.MS_OneHOUR;
        int minTime = offsetMS2 / GameTimeManager.MS_ONEMIN;
        if (minTime > 0)
        {
            return minTime + ScriptConfig.GetText(168);
        }
        return "<1" + ScriptConfig.GetText(168);
    }
    /// <summary>
    /// Returns the time left until targetTime as hh:mm:ss. One hour, two minutes and five seconds
    /// ahead gives "01:02:05". Hours are not folded into days, so 30 hours ahead starts with "30:".
    /// </summary>
    public string GetTimeDistance(long targetTime)
    {
        long offsetTime = targetTime - GameTimeManager.instance.Local_MS;
        string str_time = string.Empty;

        int intHour = (int)(offsetTime / GameTimeManager.MS_OneHOUR);
        int leftTime = (int)(offsetTime - intHour * GameTimeManager.MS_OneHOUR);
        int intMin = leftTime / GameTimeManager.MS_ONEMIN;
        leftTime -= intMin * GameTimeManager.MS_ONEMIN;
        int intSec = leftTime / GameTimeManager.MS_ONESEC;

        // A zero part prints as "00", one below ten gets a leading zero, and ten or more prints
        // unpadded, so hours above 99 take more digits.
        str_time += intHour > 0 ? (intHour > 9 ? intHour + ":" : "0" + intHour + ":") : "00:";
        str_time += intMin > 0 ? (intMin > 9 ? intMin + ":" : "0" + intMin + ":") : "00:";
        str_time += intSec > 9 ? intSec.ToString() : "0" + intSec;
        return str_time;
    }
    /// <summary>
    /// A target in the past counts as zero time left. The rest is split into days, hours, minutes
    /// and seconds by remainders. With a day or more, text 359 gets the day count plus two-digit
    /// hours and minutes; with an hour or more, text 360 gets hours plus two-digit minutes;
    /// otherwise minutes with text 170, or seconds with text 169. Example: 1 day 3 hours 5 minutes
    /// gives {"1", "03", "05"}.
    /// </summary>
    public string GetTimeDistanceForStoreItem(long targetTime)
    {
        long offsetTime = targetTime - GameTimeManager.instance.Local_MS;
        offsetTime = offsetTime < 0 ? 0 : offsetTime;

        int intDay = (int)(offsetTime / GameTimeManager.MS_OneDAY);
        int intHour = (int)(offsetTime % GameTimeManager.MS_OneDAY / GameTimeManager.MS_OneHOUR);
        int intMin = (int)(offsetTime % GameTimeManager.MS_OneHOUR / GameTimeManager.MS_ONEMIN);
        int intSec = (int)(offsetTime % GameTimeManager.MS_ONEMIN / GameTimeManager.MS_ONESEC);

        if (intDay > 0)
        {
            System.Collections.Generic.List<string> strings = new System.Collections.Generic.List<string>() { intDay.ToString(), intHour.ToString("D2"), intMin.ToString("D2") };
            return ScriptConfig.GetText(359, strings);
        }
        if (intHour > 0)
        {
            System.Collections.Generic.List<string> strings = new System.Collections.Generic.List<string>() { intHour.ToString(), intMin.ToString("D2") };
            return ScriptConfig.GetText(360, strings);
        }
        if (intMin > 0)
        {
            return (intMin + ScriptConfig.GetText(170));
        }
        return (intSec + ScriptConfig.GetText(169));
    }
    #endregion
}
