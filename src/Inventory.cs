/*
 * Keeps item stacks as (item, amount) pairs per container, plus the names of unseen items, through
 * a static instance. Lookups match items by name, while removal matches the item object.
 */
using System.Collections.Generic;

using UnityEngine;

public class Inventory : MonoBehaviour {
    public enum ContainerType { Inventory }

    public static Inventory Instance;

    public Dictionary<ContainerType, List<(Item item, int amount)>> containers = new() {
        [ContainerType.Inventory] = new()
    };
    public List<string> newItems = new List<string>();

    void Awake() {
        Instance = this;
    }

    public bool CheckItemCondition(string name) {
        return containers[ContainerType.Inventory].Exists(x => x.item.name == name);
    }

    public void RemoveItem(Item item, int amount, ContainerType type) {
        var items = containers[type];
        var i = items.FindIndex(x => x.item == item);

        // Removing 1 of 2 potions leaves 1; removing the last one drops the entry.
        if(items[i].amount > amount) {
            items[i] = (item, items[i].amount - amount);
        } else {
            items.RemoveAt(i);
        }
    }
}
