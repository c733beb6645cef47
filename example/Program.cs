/*
 * Drives the inventory UI through a scripted session and prints the visible canvas tree after each
 * action. The actions are the combat tab, the skill filters, slot and skill picks, reopening from
 * combat, the slide, then the items tab and two potion uses. Step runs one fixed coroutine step
 * before printing, so each printout shows the state one tick after its action.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

var scene = new Scene();
var panel = scene.combatPanel;

// Prints each active object: text, sprite, tint, size, height.
void Show(Transform t, string indent) {
    var image = t.GetComponent<Image>();
    var rect = t.GetComponent<RectTransform>().rect;
    // Tint prints only when it is not white, size only when the width is positive, and y only when
    // it is nonzero.
    Console.WriteLine($"{indent}{t.name} {t.GetComponent<Text>()?.text}{image?.sprite?.name}" + (image?.color.Equals(Color.white) == false ? $" {image.color}" : "")
        + (rect.width > 0 ? $" {rect.width}x{rect.height}" : "") + (t.localPosition.y != 0 ? $" y={t.localPosition.y}" : ""));
    // An inactive object is skipped together with its whole subtree.
    foreach(var child in t.children) if(child.gameObject.activeSelf) Show(child, indent + "  ");
}

void Step(string step) {
    Console.WriteLine($"\n> {step}");
    MonoBehaviour.FixedStep();
    Show(scene.canvas, "");
}

scene.combatButton.onClick();
Step("click CombatButton");
foreach(var type in new[] { "Heal", "Buff", "Debuff", "Offensive" }) {
    try {
        panel.ShowUnlockedSkills(type);
    } catch(ArgumentException e) {
        Console.WriteLine(e.Message);
    }
    Step("filter " + type);
}
panel.SelectSkillSlot(2);
Step("select slot 2");
foreach(var entry in scene.content.children) entry.GetComponent<InventoryCombatSkillController>().SelectSkill();
Step("pick strike (equipped) and fireball");
CombatManager.Instance.active = true;
panel.Init(true);
Step("open from combat");
panel.ShowFiltersDelayed();
Step("press change");
// These 40 steps plus the one inside Step make 41 ticks.
for(int i = 0; i < 40; i++) MonoBehaviour.FixedStep();
Step("40 steps later");
panel.ShowUnlockedSkills("Offensive");
Step("filter Offensive in combat");
scene.itemButton.onClick();
Step("click ItemButton");
for(int i = 0; i < 2; i++) {
    scene.itemContent.children[0].GetComponent<InventoryItemController>().UseItem();
    Step("use potion");
}
