/*
 * Holds one combat card's type, text ids and base power.
 */
using UnityEngine;

public class BattleCard : MonoBehaviour {
    public enum CardType { Offensive, Defence, Buff, Debuff, Augment }

    public CardType card_type;
    public int name_id;
    public int description_id;
    public int power;
}
