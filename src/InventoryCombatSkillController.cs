/*
 * Displays one unlocked combat skill in the selection list and forwards clicks to its panel. Init
 * loads the card by name, then fills in the icon, the localized name and the description. It shows
 * the "new" marker only while the name is still in the new-unlock list. SelectSkill passes the
 * loaded card to the owning panel.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class InventoryCombatSkillController : MonoBehaviour {
    public InventoryCombatPanelController panel;

    [SerializeField] Image image;
    [SerializeField] Text skill_name;
    [SerializeField] Text skill_desc;
    [SerializeField] Image new_icon;

    BattleCard card;

    public void Init(string name) {
        card = Resources.Load<BattleCard>($"BattleCards/{name}");

        image.sprite = GraphicsPool.Get($"combat_{name}");
        skill_name.text = Localization.Instance.GetLocale(card.name_id);

        // The description uses the player's combat data only while a combat is active; otherwise
        // it gets null.
        skill_desc.text = CombatManager.Instance.GetDescription(card,
            CombatManager.Instance.active ? CombatManager.Instance.playerData : null);

        if(PlayerInfo.Instance.newUnlockedBattleCards.Find(x => x == name) != null) {
            new_icon.gameObject.SetActive(true);
            // Removing the name means the marker appears only the first time this entry is built.
            PlayerInfo.Instance.newUnlockedBattleCards.Remove(name);
        } else {
            new_icon.gameObject.SetActive(false);
        }
    }

    public void SelectSkill() {
        SoundManager.Instance.Play(Sound.click);
        panel.SelectSkill(card);
    }
}
