/*
 * Switches between the combat and item panels through a static instance. Opening one panel
 * activates it and hides the other. Its tab gets the large tab sprite and the other tab the small
 * one, and then the opened panel is initialized.
 */
using UnityEngine;

public class InventoryPanelController : MonoBehaviour {
    public static InventoryPanelController Instance;

    [SerializeField] InventoryCombatPanelController combatPanel;
    [SerializeField] ItemPanelController itemPanel;
    [SerializeField] InventoryButtonController combatButton;
    [SerializeField] InventoryButtonController itemButton;

    void Awake() {
        Instance = this;
    }

    void OpenCombatPanel() {
        ShowPanel(true);
        combatPanel.Init();
    }

    void OpenItemPanel() {
        ShowPanel(false);
        itemPanel.Init();
    }

    void ShowPanel(bool combat) {
        combatPanel.gameObject.SetActive(combat);
        itemPanel.gameObject.SetActive(!combat);
        combatButton.SetSprite(GraphicsPool.Get(combat ? "tab_large" : "tab"));
        itemButton.SetSprite(GraphicsPool.Get(combat ? "tab" : "tab_large"));
    }
}
