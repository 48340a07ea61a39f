/*
 * Stages the reveal of drawn hero cards. CacheCardDrawedList sorts the IDs by star, ascending, and
 * builds one hero model per ID. OnMainCameraChangeToCardDrawedFinished later starts a coroutine
 * that waits a fixed time, colors one ground effect per card and lights the cards one at a time. A
 * single card goes straight to its hero panel. With several cards, each lighting step calls
 * PlayAnim, and OnAnimFinished lights the next card until the last one switches input to browsing.
 * Index i of cardIDList, the model list, the ground effects and the slot list all refer to the
 * same card.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CardDrawedAnimManager : MonoBehaviour {

    /// <summary>
    /// Holds the rotation that PlayAnim moves off this transform; ClearRootRotationChildOffset
    /// moves its y angle back.
    /// </summary>
    public Transform rootRotationChildOffset;
    public Animation theAnim;
    /// <summary>
    /// Working copy of the sorted IDs. It is assigned only after the initial wait in
    /// InitCardIDListImpl and stays null until then.
    /// </summary>
    private List<int> cardIDList;
    /// <summary>
    /// Index of the card currently being revealed. PlayAnim advances it, and the lighting step
    /// places the model at this index onto its slot.
    /// </summary>
    private int recentWaitingToShowID;

    public GameObject cardDrawedPosiParent;

    public GameObject actorTempRoot;
    /// <summary>
    /// Hero models created in advance, in the same sorted order as cardDrawedCacheList, parked
    /// under actorTempRoot until their card is lit or skipped.
    /// </summary>
    private List<Actor> store_CardDrawed_ModelList = new List<Actor>();

    public List<GameObject> cardDrawedPosiList;
    public List<ParticleSystem> cardDrawedGroundEffectList;

    public GameObject awesomeEffectRoot;


    /// <summary>
    /// Index of the card shown while browsing; the rotate handlers keep it in 0..Count-1.
    /// </summary>
    private int recentShowingCardID;

    private GameObject cardDrawedAwesomeAnimationGO;
    /// <summary>
    /// Set by SkipAnimation so that lighting steps finishing later do not call PlayAnim again.
    /// </summary>
    private bool animationSkipped;


    /// <summary>
    /// The IDs are copied before the coroutine starts, and the coroutine reads only this copy after
    /// its wait. The Card_a effect created here is destroyed by ClearCardDrawedDisplay.
    /// </summary>
    public void InitCardIDList(List<int> inputCardIDList) {
        transform.localEulerAngles = Vector3.zero;

        cardDrawedAwesomeAnimationGO = HelperTools.NewSceneObj("Card_a");
        cardDrawedAwesomeAnimationGO.transform.parent = awesomeEffectRoot.transform;
        cardDrawedAwesomeAnimationGO.transform.localPosition = Vector3.zero;
        cardDrawedAwesomeAnimationGO.transform.localEulerAngles = Vector3.zero;

        inputCardIDListCache.Clear();
        inputCardIDListCache.AddRange(inputCardIDList);

        StartCoroutine(InitCardIDListImpl());
    }
    /// <summary>
    /// Needs at least one ID, and slot and ground-effect lists at least as long as the ID list.
    /// With an empty list the else branch reaches cardIDList[0] and throws.
    /// </summary>
    private IEnumerator InitCardIDListImpl() {
        yield return new WaitForSeconds(2.7f);  //---...2.7以後才算 dummyCamera 已經開始進行 rotation animation, 這個地方目前沒有隨著 ParticleSystem 的 duration 時間改變 !---...---

        cardIDList = new List<int>();
        cardIDList.AddRange(inputCardIDListCache);
        recentWaitingToShowID = 0;

        rootRotationChildOffset.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

        // One card: it is lit and its panel opens directly, with no skip button and no rotation
        // animation.
        if (cardIDList.Count == 1) {
            HeroConfig.HERO newHero = HeroConfig.HeroDict[cardIDList[0]];
            cardDrawedGroundEffectList[0].gameObject.SetActive(true);
            cardDrawedGroundEffectList[0].Clear();
            cardDrawedGroundEffectList[0].startColor = TranslateHeroStarToColor(newHero.Star);
            // Slots start hidden; the lighting step activates each slot when its card is revealed.
            cardDrawedPosiList[0].SetActive(false);
            checkPreCardToLightTransform = cardDrawedPosiList[0].transform;
            checkPreCardToLightHeroStarNum = newHero.Star;
            onCardToLightFinished = OnInitCardIDListCount1Finished;
            StartCoroutine(CheckPreCardToLight());
        } else {
            // Several cards: only card 0 is lit here, and the rest follow through PlayAnim and
            // OnAnimFinished. The skip flag is reset first so a skip from an earlier draw does not
            // block this sequence.
            animationSkipped = false;
            if (UIMain.instance.SCD_SkipAnimationBtn != null) {
                UIMain.instance.SCD_SkipAnimationBtn.SetActive(true);
            }

            for (int i = 0; i < cardIDList.Count; ++i) {
                HeroConfig.HERO newHero = HeroConfig.HeroDict[cardIDList[i]];
                cardDrawedGroundEffectList[i].gameObject.SetActive(true);
                cardDrawedGroundEffectList[i].Clear();
                cardDrawedGroundEffectList[i].startColor = TranslateHeroStarToColor(newHero.Star);
                cardDrawedPosiList[i].SetActive(false);
            }

            HeroConfig.HERO firstHero = HeroConfig.HeroDict[cardIDList[0]];
            checkPreCardToLightTransform = cardDrawedPosiList[0].transform;
            checkPreCardToLightHeroStarNum = firstHero.Star;

            onCardToLightFinished = OnInitCardIDListCount6Finished;
            StartCoroutine(CheckPreCardToLight());
        }
    }
    /// <summary>
    /// Index 0 is the only card, so browsing starts on it and OnAnimRotateFinished(false) opens its
    /// panel without enabling rotation input.
    /// </summary>
    private void OnInitCardIDListCount1Finished() {
        recentShowingCardID = 0;
        OnAnimRotateFinished(false);
    }
    /// <summary>
    /// Runs after card 0 is lit and starts the first rotation unless the player has already
    /// skipped.
    /// </summary>
    private void OnInitCardIDListCount6Finished() {
        if (!animationSkipped) {
            PlayAnim();
        }
    }

    /// <summary>
    /// Sorts the caller's list in place, ascending by Star, so the highest-star card ends up last
    /// and is revealed last. List.Sort is not stable, so cards with equal stars may swap places.
    /// The models are built here, before the camera transition finishes.
    /// </summary>
    public void CacheCardDrawedList(List<int> cardDrawedList) {
        cardDrawedList.Sort(CompareByHeroRarity);

        cardDrawedCacheList.Clear();
        cardDrawedCacheList.AddRange(cardDrawedList);

        CreateActorInAdvance(cardDrawedList);
    }
    /// <summary>
    /// Creates one model per ID in list order, so model i matches card i. Each model sits at the
    /// origin of actorTempRoot until it is placed on a slot.
    /// </summary>
    private void CreateActorInAdvance(List<int> inputCardIDList) {
        for (int i = 0; i < inputCardIDList.Count; ++i) {
            Actor newCardModel = GameMain.instance.NewHero(inputCardIDList[i], 0, ACTOR_STATUS.Normal);
            newCardModel.Self_Tf.parent = actorTempRoot.transform;
            newCardModel.Self_Tf.localPosition = Vector3.zero;
            newCardModel.Self_Tf.localEulerAngles = Vector3.zero;
            store_CardDrawed_ModelList.Add(newCardModel);
        }
    }
    /// <summary>
    /// Starts the reveal from the list cached by CacheCardDrawedList, which must be called first.
    /// </summary>
    public void OnMainCameraChangeToCardDrawedFinished() {
        InitCardIDList(cardDrawedCacheList);
    }

    /// <summary>
    /// Advances to the next card. It then moves this transform's angles into
    /// rootRotationChildOffset before zeroing the transform, so the sum of the two is unchanged
    /// when theAnim restarts. Example: transform at 60° with offset 0° becomes offset 60° with
    /// transform 0°.
    /// </summary>
    public void PlayAnim() {
        ++recentWaitingToShowID;
        theAnim.Stop();
        rootRotationChildOffset.localEulerAngles += transform.localEulerAngles;
        transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        theAnim.Play();
    }

    /// <summary>
    /// Reverse of PlayAnim: the combined y angle goes back onto this transform and the offset is
    /// zeroed, and any x or z angle is dropped.
    /// </summary>
    public void ClearRootRotationChildOffset() {
        theAnim.Stop();
        transform.localEulerAngles = new Vector3(0.0f, rootRotationChildOffset.localEulerAngles.y + transform.localEulerAngles.y, 0.0f);
        rootRotationChildOffset.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
    }

    /// <summary>
    /// Maps a star count to the effect color. Stars 3 to 7 each get their own color, while 2 or
    /// less and anything above 7 share one color.
    /// </summary>
    private Color TranslateHeroStarToColor(int targetHeroStar) {
        if (targetHeroStar <= 1) {
            return new Color(194.0f / 255.0f, 194.0f / 255.0f, 194.0f / 255.0f);
        } else if (targetHeroStar == 2) {
            return new Color(194.0f / 255.0f, 194.0f / 255.0f, 194.0f / 255.0f);
        } else if (targetHeroStar == 3) {
            return new Color(86.0f / 255.0f, 252.0f / 255.0f, 101.0f / 255.0f);
        } else if (targetHeroStar == 4) {
            return new Color(34.0f / 255.0f, 81.0f / 255.0f, 254.0f / 255.0f);
        } else if (targetHeroStar == 5) {
            return new Color(197.0f / 255.0f, 60.0f / 255.0f, 1.0f);
        } else if (targetHeroStar == 6) {
            return new Color(254.0f / 255.0f, 157.0f / 255.0f, 34.0f / 255.0f);
        } else if (targetHeroStar == 7) {
            return new Color(254.0f / 255.0f, 34.0f / 255.0f, 34.0f / 255.0f);
        }
        return new Color(194.0f / 255.0f, 194.0f / 255.0f, 194.0f / 255.0f);
    }

    /// <summary>
    /// Moves browsing to the next card, wrapping from the last back to 0, and tweens the slot
    /// parent to 60° per index. Example with 6 cards: index 5 becomes 6, wraps to 0, and the target
    /// is 0°.
    /// </summary>
    public void OnCardDrawedRotateLeft() {
        ++recentShowingCardID;
        if (recentShowingCardID > cardIDList.Count - 1) {
            recentShowingCardID -= cardIDList.Count;
        }
        Vector3 from = cardDrawedPosiParent.transform.localEulerAngles;
        Vector3 to = new Vector3(0.0f, 60 * recentShowingCardID, 0.0f);
        TweenRotation tween = cardDrawedPosiParent.GetComponent<TweenRotation>();
        tween.from = from;
        tween.to = to;
        tween.Reset();
        tween.onFinished = OnTweenFinished;
        tween.enabled = true;
    }

    /// <summary>
    /// Mirror of the left rotation. Index 0 steps to -1 and wraps to Count-1, so with 6 cards the
    /// target is 300°.
    /// </summary>
    public void OnCardDrawedRotateRight() {
        --recentShowingCardID;
        if (recentShowingCardID < 0) {
            recentShowingCardID += cardIDList.Count;
        }
        Vector3 from = cardDrawedPosiParent.transform.localEulerAngles;
        Vector3 to = new Vector3(0.0f, 60 * recentShowingCardID, 0.0f);
        TweenRotation tween = cardDrawedPosiParent.GetComponent<TweenRotation>();
        tween.from = from;
        tween.to = to;
        tween.Reset();
        tween.onFinished = OnTweenFinished;
        tween.enabled = true;
    }

    /// <summary>
    /// Lights the card at recentWaitingToShowID, which PlayAnim has already advanced, so each
    /// finished animation reveals the next card.
    /// </summary>
    public void OnAnimFinished() {
        OnAnimRotateTo(recentWaitingToShowID, cardIDList[recentWaitingToShowID]);
    }
    /// <summary>
    /// Opens the panel for the card the tween stopped on. cardDrawedCacheList has the same order as
    /// cardIDList, so the index matches.
    /// </summary>
    public void OnTweenFinished(UITweener targetTweener) {
        UIMain.instance.EnterHeroCardDrawedPanel(cardDrawedCacheList[recentShowingCardID]);
    }

    /// <summary>
    /// Hides the panel and turns the slot parent around y, opposite to the given degree.
    /// </summary>
    public void OnCardDrawedRotate(float degree) {
        UIMain.instance.SCD_PanelInOut(false);
        cardDrawedPosiParent.transform.Rotate(0.0f, -1.0f * degree, 0.0f);
    }

    /// <summary>
    /// Destroys the effect and all models, and resets every ground effect to the star-1 color,
    /// hidden. The model list is left empty, so a new reveal needs CacheCardDrawedList again.
    /// </summary>
    public void ClearCardDrawedDisplay() {
        Destroy(cardDrawedAwesomeAnimationGO);
        for (int i = 0; i < store_CardDrawed_ModelList.Count; ++i) {
            Destroy(store_CardDrawed_ModelList[i].gameObject);
        }
        store_CardDrawed_ModelList.Clear();
        for (int i = 0; i < cardDrawedGroundEffectList.Count; ++i) {
            cardDrawedGroundEffectList[i].Clear();
            cardDrawedGroundEffectList[i].startColor = TranslateHeroStarToColor(1);
            cardDrawedGroundEffectList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Marks the sequence as skipped, opens the final panel and snaps the rig to its end pose.
    /// Rotation input is enabled only when cardIDList holds as many IDs as the cache. Example with
    /// 6 cards: this transform ends at 5 × 60 = 300°, the last card's slot angle.
    /// </summary>
    public void SkipAnimation() {
        animationSkipped = true;
        OnAnimRotateFinished(cardDrawedCacheList.Count == cardIDList.Count);

        theAnim.Stop();
        if (cardDrawedCacheList.Count == 1) {
            transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            rootRotationChildOffset.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        } else if (cardDrawedCacheList.Count == cardIDList.Count) {
            transform.localEulerAngles = new Vector3(0.0f, (cardIDList.Count - 1) * 60.0f, 0.0f);
            rootRotationChildOffset.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }

        // Shows every slot and puts each model on its own slot, including cards that were not yet
        // lit.
        for (int i = 0; i < store_CardDrawed_ModelList.Count; ++i) {
            cardDrawedPosiList[i].SetActive(true);
            Actor newCardModel = store_CardDrawed_ModelList[i];
            newCardModel.Self_Tf.parent = cardDrawedPosiList[i].transform;
            newCardModel.Self_Tf.localPosition = Vector3.zero;
            newCardModel.Self_Tf.localEulerAngles = Vector3.zero;
        }
    }

    #region '小球動畫翻牌 CacheTransform'
    private Transform checkPreCardToLightTransform;
    private int checkPreCardToLightHeroStarNum;
    /// <summary>
    /// Seconds between spawning the 5- or 6-star pre-effect and lighting the card; the pre-effect
    /// itself lives 2.0 seconds.
    /// </summary>
    private float preCardToLightEffectWaitToStepOn = 1.8f;
    private float preCardToLightEffectWaitToDestroy = 2.0f;
    /// <summary>
    /// Lifetime of the light effect and also the wait before the finish callback. A 5- or 6-star
    /// card therefore takes 1.8 + 1.0 = 2.8 seconds, and any other card takes 1.0.
    /// </summary>
    private float cardToLightEffectDuration = 1.0f;
    private SimpleEvent onCardToLightFinished;
    /// <summary>
    /// Card index handed to OnAnimRotateToPreCheckFinished, because SimpleEvent takes no arguments.
    /// </summary>
    private int onAnimRotateToPreCheckFinishedCardNo;
    private delegate void SimpleEvent();
    #endregion

    /// <summary>
    /// Passes the card's slot, star count and callback to CheckPreCardToLight through fields, then
    /// starts it.
    /// </summary>
    private void OnAnimRotateTo(int cardNo, int cardID) {
        HeroConfig.HERO newHero = HeroConfig.HeroDict[cardID];

        checkPreCardToLightTransform = cardDrawedPosiList[cardNo].transform;
        checkPreCardToLightHeroStarNum = newHero.Star;
        onAnimRotateToPreCheckFinishedCardNo = cardNo;
        onCardToLightFinished = OnAnimRotateToPreCheckFinished;
        StartCoroutine(CheckPreCardToLight());
    }

    /// <summary>
    /// The last index ends the sequence with rotation enabled; any earlier index starts the next
    /// rotation unless skipped. Example with 6 cards: cardNo 5 ends the sequence, while cardNo 1 to
    /// 4 call PlayAnim.
    /// </summary>
    private void OnAnimRotateToPreCheckFinished() {
        if (onAnimRotateToPreCheckFinishedCardNo == cardIDList.Count - 1) {
            OnAnimRotateFinished(true);
        } else if (!animationSkipped) {
            PlayAnim();
        }
    }

    /// <summary>
    /// Ends the reveal. It restores the rotation, hides the skip button, and opens the panel of the
    /// last card when browsing is enabled, or of card 0 otherwise.
    /// </summary>
    private void OnAnimRotateFinished(bool enableRotation) {
        ClearRootRotationChildOffset();
        if (UIMain.instance.SCD_SkipAnimationBtn != null) {
            UIMain.instance.SCD_SkipAnimationBtn.SetActive(false);
        }
        if (enableRotation) {
            MainInputManager.instance.ChangeToCardDrawed();
            recentShowingCardID = cardIDList.Count - 1;
            UIMain.instance.EnterHeroCardDrawedPanel(cardDrawedCacheList[recentShowingCardID]);
        } else {
            recentShowingCardID = 0;
            UIMain.instance.EnterHeroCardDrawedPanel(cardDrawedCacheList[recentShowingCardID]);
        }
    }

    private static int CompareByHeroRarity(int cardIDX, int cardIDY) {
        HeroConfig.HERO heroX = HeroConfig.HeroDict[cardIDX];
        HeroConfig.HERO heroY = HeroConfig.HeroDict[cardIDY];
        return heroX.Star.CompareTo(heroY.Star);
    }

    private List<int> inputCardIDListCache = new List<int>();
    private List<int> cardDrawedCacheList = new List<int>();

    /// <summary>
    /// The transform and star count are copied to locals before the first yield.
    /// onCardToLightFinished is read only at the end, so whichever callback is set at that moment
    /// is the one that runs.
    /// </summary>
    private IEnumerator CheckPreCardToLight() {
        UIMain.instance.SCD_HeroDetailPanel.SetStarOnly(checkPreCardToLightHeroStarNum);
        UIMain.instance.SCD_BottomPanelIn();

        Transform targetTransform = checkPreCardToLightTransform;
        int heroStarNum = checkPreCardToLightHeroStarNum;
        // Stars 5 and 6 add a camera shake and a pre-effect, then wait 1.8 seconds before the
        // normal lighting step.
        if (heroStarNum == 5) {
            //--...紫色增加搖晃
            ShakeCamera.AttachShakeCamera(2.0f, 10);
            GameObject go1 = HelperTools.NewSceneObj("Card_to_light_purple");
            go1.transform.position = targetTransform.position;
            // The position is set before the parent. Assigning parent keeps the world position, so
            // the effect stays on the slot.
            go1.transform.parent = targetTransform.parent;
            go1.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            Destroy(go1, preCardToLightEffectWaitToDestroy);

            yield return new WaitForSeconds(preCardToLightEffectWaitToStepOn);

            CreateCardToLightEffectOnTargetTransformWithTargetColor(targetTransform, heroStarNum);
            yield return new WaitForSeconds(cardToLightEffectDuration);
        } else if (heroStarNum == 6) {
            //--...橙色增加搖晃
            ShakeCamera.AttachShakeCamera(2.0f, 20);
            GameObject go1 = HelperTools.NewSceneObj("Card_to_light_orange");
            go1.transform.position = targetTransform.position;
            go1.transform.parent = targetTransform.parent;
            go1.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            Destroy(go1, preCardToLightEffectWaitToDestroy);

            yield return new WaitForSeconds(preCardToLightEffectWaitToStepOn);

            CreateCardToLightEffectOnTargetTransformWithTargetColor(targetTransform, heroStarNum);
            yield return new WaitForSeconds(cardToLightEffectDuration);
        } else {
            //--...其他沒有增加搖晃
            CreateCardToLightEffectOnTargetTransformWithTargetColor(targetTransform, heroStarNum);
            yield return new WaitForSeconds(cardToLightEffectDuration);
        }

        UIMain.instance.SCD_BottomPanelOut();
        if (onCardToLightFinished != null) {
            onCardToLightFinished();
        }
    }

    /// <summary>
    /// Spawns the light effect at the slot, shows the slot and moves the model at
    /// recentWaitingToShowID onto it; in the single-card case that index is 0. The effect prefab
    /// needs children named Particle, Particle_ll and Particle_System.
    /// </summary>
    private void CreateCardToLightEffectOnTargetTransformWithTargetColor(Transform targetTransform, int heroStarNum) {
        Color newColor = TranslateHeroStarToColor(heroStarNum);

        GameObject go = HelperTools.NewSceneObj("Card_to_light");
        go.transform.position = targetTransform.position;
        go.transform.parent = targetTransform.parent;

        targetTransform.gameObject.SetActive(true);

        Actor newCardModel = store_CardDrawed_ModelList[recentWaitingToShowID];
        newCardModel.Self_Tf.parent = cardDrawedPosiList[recentWaitingToShowID].transform;
        newCardModel.Self_Tf.localPosition = Vector3.zero;
        newCardModel.Self_Tf.localEulerAngles = Vector3.zero;

        go.transform.FindChild("Particle").GetComponent<ParticleSystem>().startColor = newColor;
        go.transform.FindChild("Particle_ll").GetComponent<ParticleSystem>().startColor = newColor;
        go.transform.FindChild("Particle_System").GetComponent<ParticleSystem>().startColor = newColor;

        Destroy(go, cardToLightEffectDuration);
    }
}
