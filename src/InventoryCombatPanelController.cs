/*
 * Lets the player pick which unlocked combat skills fill their battle slots. Init localizes the
 * labels, draws the equipped skills and opens the filter view. A filter calls ShowUnlockedSkills
 * with a card-type name, which spawns one list item per matching unlocked card. Each item calls
 * SelectSkill back, which writes the card into PlayerInfo's battle cards at the selected slot and
 * advances the selection. In combat, Init centres the icons, and ShowFiltersDelayed later slides
 * them up before the filters reappear.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

public class InventoryCombatPanelController : MonoBehaviour {
    [SerializeField] GameObject inventoryCombatSkillPref;
    [SerializeField] Transform content;

    [Space(10), SerializeField] GameObject unlockedView;    
    [SerializeField] GameObject filters;

    [Space(10)]
    [SerializeField] Text offensive_label;
    [SerializeField] Text buff_label;
    [SerializeField] Text defence_label;
    [SerializeField] Text back_label;
    [SerializeField] Text noSkillsLabel;

    [Space(10), Header("For Combat")]
    [SerializeField] GameObject playerIconsParent;
    public GameObject changeButton;

    [SerializeField]
    List<Image> playerIcons = new List<Image>();
    [SerializeField]
    List<Image> playerIconIndicators = new List<Image>();

    /// <summary>
    /// Index of the selected slot, shared by the icon and indicator lists and by the battle-card
    /// list; only this slot's indicator is shown.
    /// </summary>
    int currentSlotID;

    List<GameObject> unlockedSkills = new List<GameObject>();

    /// <summary>
    /// Passing true shows the change button, hides the filters and lowers the icons to y = -50 for
    /// the combat layout.
    /// </summary>
    public void Init(bool placePlayerIconsInCenter = false) {
        offensive_label.text = Localization.Instance.GetLocale(4155).ToUpper();
        buff_label.text = Localization.Instance.GetLocale(4157).ToUpper();
        defence_label.text = Localization.Instance.GetLocale(4156).ToUpper();

        back_label.text = Localization.Instance.GetLocale(4154);

        ShowPlayerSkills();
        ShowFilters();

        if(placePlayerIconsInCenter) {
            changeButton.SetActive(true);
            filters.SetActive(false);
            playerIconsParent.transform.localPosition = playerIconsParent.transform.localPosition.SetY(-50);
        }
    }

    /// <summary>
    /// Shows one icon per equipped card, so the card count must not exceed playerIcons, and both
    /// icon lists must be at least that long.
    /// </summary>
    void ShowPlayerSkills() {
        for(int i = 0; i < playerIcons.Count; i++) {
            playerIcons[i].gameObject.SetActive(false);
            playerIconIndicators[i].gameObject.SetActive(false);
        }

        foreach(var icon in playerIcons) {
            icon.gameObject.SetActive(false);
        }

        for(int i = 0; i < PlayerInfo.Instance.battleCards.Count; i++) {
            playerIcons[i].gameObject.SetActive(true);
            playerIcons[i].sprite = GraphicsPool.Get($"combat_{PlayerInfo.Instance.battleCards[i].name}");
        }

        playerIconIndicators[currentSlotID].gameObject.SetActive(true);
    }

    public void ShowFilters() {
        SoundManager.Instance.Play(Sound.click);
        unlockedView.SetActive(false);
        filters.SetActive(true);
        noSkillsLabel.gameObject.SetActive(false);
    }

    public void ShowUnlockedSkills(string type) {
        SoundManager.Instance.Play(Sound.click);

        // The string must be an exact CardType member name, or Enum.Parse throws.
        BattleCard.CardType cardType = (BattleCard.CardType)Enum.Parse(typeof(BattleCard.CardType), type);

        filters.SetActive(false);
        unlockedView.SetActive(true);

        // Destroys the previous filter's items so that switching filters does not stack lists.
        ClearUnlockedSkills();

        var battleCards = new List<string>();
        foreach(var cardName in PlayerInfo.Instance.unlockedBattleCards) {
            var card = Resources.Load<BattleCard>($"BattleCards/{cardName}");

            if(card.card_type == cardType) {
                battleCards.Add(cardName);
            } else if(cardType == BattleCard.CardType.Debuff && card.card_type == BattleCard.CardType.Augment) {
                battleCards.Add(cardName);
            }
        }

        for(int i = 0; i < battleCards.Count; i++) {
            var newSkillObj = Instantiate(inventoryCombatSkillPref, content, false);
            unlockedSkills.Add(newSkillObj);

            var newSkill = newSkillObj.GetComponent<InventoryCombatSkillController>();

            // The panel is set before Init so that the item can call SelectSkill on this panel
            // later.
            newSkill.panel = this;
            newSkill.Init(battleCards[i]);
        }

        if(battleCards.Count > 0) {
            noSkillsLabel.gameObject.SetActive(false);
        } else {
            noSkillsLabel.gameObject.SetActive(true);
            noSkillsLabel.text = Localization.Instance.GetLocale(4163);
        }
    }

    void ClearUnlockedSkills() {
        foreach(var skill in unlockedSkills) {
            Destroy(skill);
        }

        unlockedSkills.Clear();
    }

    public void SelectSkillSlot(int id) {
        SoundManager.Instance.Play(Sound.click);

        playerIconIndicators[currentSlotID].gameObject.SetActive(false);
        currentSlotID = id;
        playerIconIndicators[currentSlotID].gameObject.SetActive(true);
    }

    public void SelectSkill(BattleCard card) {
        // A card already equipped is ignored, which keeps duplicates out of the slots.
        if(PlayerInfo.Instance.battleCards.Find(x => x == card.gameObject) == null) {
            // A slot past the end of the list appends instead: with two cards equipped and slot 3
            // selected, the card lands at index 2.
            if(currentSlotID < PlayerInfo.Instance.battleCards.Count) {
                PlayerInfo.Instance.battleCards[currentSlotID] = card.gameObject;
            } else {
                PlayerInfo.Instance.battleCards.Add(card.gameObject);
            }

            var newID = currentSlotID + 1;
            // Wraps the selection; with four icons, slot 3 advances to slot 0.
            if(newID >= playerIcons.Count) {
                newID = 0;
            }

            SelectSkillSlot(newID);
            ShowPlayerSkills();
        }
    }

    public void ShowFiltersDelayed() {
        changeButton.SetActive(false);
        StartCoroutine(ShowFiltersDelayedRoutine());
    }

    IEnumerator ShowFiltersDelayedRoutine() {
        // Each step moves 15% of the remaining distance to 420: from -50, the gap of 470 shrinks
        // by 70.5, to y = 20.5. The loop exits once y passes 418, and the next line snaps the
        // icons to 420.
        while(playerIconsParent.transform.localPosition.y < 418) {
            playerIconsParent.transform.localPosition = Vector3.Lerp(playerIconsParent.transform.localPosition, playerIconsParent.transform.localPosition.SetY(420), 0.15f);

            yield return Prefs.Time.fixedUpdate;
        }

        playerIconsParent.transform.localPosition = playerIconsParent.transform.localPosition.SetY(420);
        ShowFilters();
    }
}
