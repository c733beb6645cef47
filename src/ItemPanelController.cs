/*
 * Rebuilds the item list from the inventory. It clones the item prefab into the content once per
 * stack and gives each row the panel, item, amount and new flag.
 */
using System.Collections.Generic;

using UnityEngine;

public class ItemPanelController : MonoBehaviour {
    [SerializeField] GameObject inventoryItemPref;
    [SerializeField] Transform itemContent;

    List<GameObject> items = new List<GameObject>();

    public void Init() {
        // Rows from the previous call are removed first, so calling Init again does not duplicate
        // them.
        foreach(var item in items) {
            Destroy(item);
        }

        items.Clear();

        foreach(var (item, amount) in Inventory.Instance.containers[Inventory.ContainerType.Inventory]) {
            var newItemObj = Instantiate(inventoryItemPref, itemContent, false);
            items.Add(newItemObj);

            var newItem = newItemObj.GetComponent<InventoryItemController>();

            newItem.panel = this;
            // Listing an item clears its "new" flag, so the marker shows once.
            newItem.Init(item, amount, Inventory.Instance.newItems.Remove(item.name));
        }
    }
}
