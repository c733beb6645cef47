/*
 * Builds the scene and assets the program runs on. It registers text, sound and sprite assets in
 * the shared resource map and adds the managers to the canvas, whose Awake sets each static
 * Instance. Build then fills their serialized fields with child objects. Last it seeds the cards,
 * the equipped and new cards, the combat power and the inventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using UnityEngine;
using UnityEngine.UI;
using static BattleCard.CardType;

// The editor's part: the scene (an object for each serialized field) and the assets.
public class Scene {
    public Transform canvas = new GameObject("Canvas").transform, content, itemContent;
    public InventoryButtonController combatButton, itemButton;
    public InventoryCombatPanelController combatPanel;
    public GameObject unlockedView, changeButton, playerIconsParent;
    public Text infoBox;
    GameObject[] prefabs = { new GameObject("inventoryCombatSkillPref"), new GameObject("inventoryItemPref") };

    public Scene() {
        var assets = Resources.Assets;
        // Height is half the width: 'tab' at 100 gives 100x50, and the default 64 gives 64x32.
        void Sprite(string name, int width = 64) => assets["Graphics/" + name] = new Sprite { name = name, rect = new Rect { width = width, height = width / 2 } };
        // This must be registered before Localization is added below, because that component's
        // Awake reads this asset.
        assets["Localization"] = new TextAsset { text = System.IO.File.ReadAllText(AppContext.BaseDirectory + "Resources/Localization.txt") };
        foreach(var sound in Enum.GetNames<Sound>()) assets["Sounds/" + sound] = new AudioClip { name = sound };
        Sprite("tab", 100);
        Sprite("tab_large", 120);

        foreach(var type in new[] { typeof(AudioSource), typeof(PlayerInfo), typeof(Inventory), typeof(Localization), typeof(CombatManager),
            typeof(SoundManager), typeof(PanelManager), typeof(GUIManager), typeof(PermanentEffectPanel), typeof(InventoryPanelController) }) {
            Build(canvas.gameObject.AddComponent(type));
        }
        Build(prefabs[0].AddComponent<InventoryCombatSkillController>());
        Build(prefabs[1].AddComponent<InventoryItemController>());
        // Build leaves this public field null because it is neither serialized nor a GameObject,
        // so it is set by hand here.
        PanelManager.Instance.PermanentEffectPanel = canvas.GetComponent<PermanentEffectPanel>();
        prefabs[1].transform.children[4].SetParent(prefabs[1].transform.children[3]);
        content.SetParent(unlockedView.transform);
        foreach(var tab in new[] { combatButton, itemButton }) Add<Image>(tab.gameObject.AddComponent<Image>(), "Icon");
        // localPosition is a field, so its y is set in place.
        playerIconsParent.transform.localPosition.y = 420;
        changeButton.SetActive(false);
        infoBox.gameObject.SetActive(false);

        var cards = new[] { "strike", "poison", "weaken", "fireball" }.Select(name => Add<BattleCard>(null, name)).ToArray();
        for(int i = 0; i < cards.Length; i++) {
            cards[i].card_type = new[] { Offensive, Debuff, Augment, Offensive }[i];
            // Name ids run 1000, 1010, 1020, 1030, each description one higher, and power runs 5
            // to 20, so fireball gets 1030, 1031 and 20.
            cards[i].description_id = (cards[i].name_id = 1000 + 10 * i) + 1;
            cards[i].power = 5 + 5 * i;
            assets["BattleCards/" + cards[i].name] = cards[i].gameObject;
            Sprite("combat_" + cards[i].name);
            PlayerInfo.Instance.unlockedBattleCards.Add(cards[i].name);
        }
        PlayerInfo.Instance.battleCards.AddRange(cards.Take(2).Select(card => card.gameObject));
        PlayerInfo.Instance.newUnlockedBattleCards.Add("fireball");
        CombatManager.Instance.playerData = new CombatManager.PlayerData { power = 3 };

        var items = new[] { "potion", "map", "key" }.Select(name => Add<Item>(null, name)).ToArray();
        for(int i = 0; i < items.Length; i++) {
            // Item ids run 2000, 2010, 2020, each description one higher; the potion stacks 2 and
            // the others 1.
            items[i].description_id = (items[i].name_id = 2000 + 10 * i) + 1;
            items[i].use_id = 2002;
            items[i].effect_id = 2003;
            Sprite("item_" + items[i].name);
            Inventory.Instance.containers[Inventory.ContainerType.Inventory].Add((items[i], i == 0 ? 2 : 1));
        }
        items[0].usable = true;
        Inventory.Instance.newItems.Add("key");
    }

    /// <summary>
    /// Reuses a component the object already has, so asking for Transform returns the RectTransform
    /// every new GameObject gets; a null parent leaves the object unparented.
    /// </summary>
    static T Add<T>(Component parent, string name) where T : Component {
        var obj = new GameObject(name);
        obj.transform.SetParent(parent?.transform);
        return obj.GetComponent<T>() ?? obj.AddComponent<T>();
    }

    // Fills owner's serialized fields, and those of the same name here.
    void Build(Component owner) {
        // Only fields declared on the owner's own class are filled. A prefab whose name equals the
        // field wins, and a List<Image> gets three children Name0 to Name2. Otherwise a serialized
        // or GameObject field gets a child named with a capital first letter, e.g. infoBox gives
        // InfoBox.
        foreach(var field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
            var type = field.FieldType;
            var name = char.ToUpper(field.Name[0]) + field.Name[1..];
            object value = prefabs.FirstOrDefault(prefab => prefab.name == field.Name);
            if(type == typeof(List<Image>)) {
                value = new[] { 0, 1, 2 }.Select(i => Add<Image>(owner, name + i)).ToList();
            } else if(value == null && (field.IsDefined(typeof(SerializeField)) || type == typeof(GameObject))) {
                var obj = Add<Transform>(owner, name);
                value = type == typeof(GameObject) ? obj.gameObject : type == typeof(Transform) ? obj : obj.gameObject.AddComponent(type);
                if(value is MonoBehaviour behaviour) Build(behaviour);
            }
            if(value == null) continue;
            field.SetValue(owner, value);
            // combatPanel and infoBox reach the program this way; a later owner with a field of
            // the same name overwrites the earlier value.
            GetType().GetField(field.Name)?.SetValue(this, value);
        }
    }
}
