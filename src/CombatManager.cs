/*
 * Holds the combat flag and player data, and formats a card's localized description with its
 * power.
 */
using UnityEngine;

public class CombatManager : MonoBehaviour {
    public class PlayerData {
        public int power;
    }

    public static CombatManager Instance;

    public bool active;
    public PlayerData playerData;

    void Awake() {
        Instance = this;
    }

    public string GetDescription(BattleCard card, PlayerData data) {
        // Null data adds nothing; fireball's 20 plus power 3 gives 23.
        var power = card.power + (data?.power ?? 0);
        return string.Format(Localization.Instance.GetLocale(card.description_id), power);
    }
}
