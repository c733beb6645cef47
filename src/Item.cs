/*
 * Holds an item's text ids; applying it adds its effect id to the player's permanent effects.
 */
using UnityEngine;

public class Item : MonoBehaviour {
    public int name_id;
    public int description_id;
    public bool usable;
    public int use_id;
    public int effect_id;

    public void ApplyChanges() {
        PlayerInfo.Instance.permanentEffects.Add(effect_id);
    }
}
