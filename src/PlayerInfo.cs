/*
 * Shares player state through a static instance: equipped card objects, unlocked and newly
 * unlocked card names, and permanent effect ids.
 */
using System.Collections.Generic;

using UnityEngine;

public class PlayerInfo : MonoBehaviour {
    public static PlayerInfo Instance;

    public List<GameObject> battleCards = new List<GameObject>();
    public List<string> unlockedBattleCards = new List<string>();
    public List<string> newUnlockedBattleCards = new List<string>();
    public List<int> permanentEffects = new List<int>();

    void Awake() {
        Instance = this;
    }
}
