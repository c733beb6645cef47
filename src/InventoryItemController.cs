/*
 * Displays one inventory item row with its sprite, amount, localized name and description, a
 * new-item marker, and a use button that appears only when the item is usable and its inventory
 * condition holds. Using the item plays a click, applies effects through a temporary copy,
 * refreshes permanent effects, removes one unit, re-initializes the owning panel and shows the
 * item's message.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryItemController : MonoBehaviour
{
    public ItemPanelController panel;
    [SerializeField] private Image image;

    [SerializeField] private Text item_name;
    [SerializeField] private Text item_description;

    [SerializeField] private GameObject use_button;
    [SerializeField] private Text use_button_text;

    [SerializeField] private Image @new;

    private Item item;

    /// <summary>
    /// Must run before UseItem, which relies on the stored item.
    /// </summary>
    public void Init(Item _item, int amount, bool @new)
    {
        item = _item;
        image.sprite = GraphicsPool.Get("item_" + item.name);
        item_name.text = amount + "x " + Localization.Instance.GetLocale(item.name_id);
        item_description.text = Localization.Instance.GetLocale(item.description_id);
        if(item.usable && Inventory.Instance.CheckItemCondition(item.name)) {
            use_button.SetActive(true);
            use_button_text.text = Localization.Instance.GetLocale(710);
        } else {
            use_button.SetActive(false);
        }
        // this.@new is the marker image field, while the bare @new is the parameter.
        this.@new.gameObject.SetActive(@new);
    }

    public void UseItem()
    {
        SoundManager.Instance.Play(Sound.click);
        // Effects are applied on a spawned copy, and its use_id is read before that copy is
        // destroyed.
        GameObject spawned = Object.Instantiate(item.gameObject);
        Item sItem = spawned.GetComponent<Item>();
        sItem.ApplyChanges();
        int id = sItem.use_id;
        Object.Destroy(spawned);
        PanelManager.Instance.PermanentEffectPanel.UpdateEffects();
        Inventory.Instance.RemoveItem(item, 1, Inventory.ContainerType.Inventory);
        panel.Init();
        GUIManager.Instance.ShowTextInfoBox(id, Notificator.Type.None);
    }
}
