/*
 * Runs the example program with console output captured and checks that the expected fragments
 * appear, one fact per behaviour: tab switching, combat panel layout and slide, filters, equipping
 * and item use.
 */
using System;
using System.IO;
using System.Linq;

using Xunit;

public class Jobs {
    static void Shows(params string[] results) {
        var output = new StringWriter();
        Console.SetOut(output);
        // Each call reruns the whole program from its top-level entry point with no arguments.
        typeof(Scene).Assembly.EntryPoint.Invoke(null, new[] { new string[0] });
        // Lines are trimmed and joined with '|', so indentation is lost and '|' marks line
        // boundaries in the fragments.
        var lines = string.Join("|", output.ToString().Split('\n').Select(line => line.Trim()));
        // This is a substring check, so fragments need not be whole lines and their order is not
        // checked.
        foreach(var result in results) Assert.Contains(result, lines);
    }

    [Fact]
    public void TabClickOpensItsPanelAndMarksItsTabThenFlipsPage() => Shows(
        "> click ItemButton|sound: book_flip|Canvas|Effects|ItemPanel|",
        "|CombatButton tab 100x50|Icon|ItemButton tab_large RGBA(1.000, 1.000, 0.855, 1.000) 120x60|Icon  RGBA(1.000, 1.000, 0.855, 1.000)|");

    [Fact]
    public void CombatPanelOpensWithLabelsIconsAndSlotAndSlidesUpFromCombat() => Shows(
        "book_flip|Canvas|Effects|CombatPanel|Filters|Offensive_label OFFENSIVE|Buff_label BUFF|Defence_label DEFENCE|Back_label Back|PlayerIconsParent  y=420|PlayerIcons0 combat_strike|PlayerIcons1 combat_poison|PlayerIconIndicators0|CombatButton", " y=-50|ChangeButton|",
        "> press change|Canvas|Effects|CombatPanel|Offensive_label", "y=80.425|PlayerIcons0",
        "> 40 steps later|Canvas|Effects|CombatPanel|Filters|", "Burns for 23.|Offensive_label OFFENSIVE|Buff_label BUFF|Defence_label DEFENCE|Back_label Back|PlayerIconsParent  y=420");

    /// <summary>
    /// The first fragment is the exception message printed for the Heal filter, followed by that
    /// step's header.
    /// </summary>
    [Fact]
    public void FiltersListTheUnlockedSkillsOfTheirType() => Shows(
        "Heal' was not found.||> filter Heal|Canvas|Effects|CombatPanel|Filters|",
        "10.|inventoryCombatSkillPref(Clone)|Image combat_weaken|Skill_name Weaken",
        "No skills",
        "Burns for 20.|New_icon",
        "Deals 8 damage.");

    [Fact]
    public void EquippingFillsTheSlotOnceAndMovesOnWrapping() => Shows(
        "|PlayerIcons1 combat_poison|PlayerIconIndicators2|",
        "|PlayerIcons2 combat_fireball|PlayerIconIndicators0|");

    /// <summary>
    /// The potion starts at 2 in Scene, so one use shows 1x Potion and the second removes it, which
    /// leaves the map first.
    /// </summary>
    [Fact]
    public void ItemsShowWithUseWhenUsableAndAreUsedUpOneByOne() => Shows(
        "2x Potion|Item_description Strength.|Use_button|Use_button_text Use|", "A map.|inventoryItemPref",
        "A key.|New|", "A key.|CombatButton",
        "InfoBox Stronger!|Effects Strength +1|", "1x Potion",
        "|Strength +1|ItemPanel|ItemContent|inventoryItemPref(Clone)|Image item_map|");
}
