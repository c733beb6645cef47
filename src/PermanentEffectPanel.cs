/*
 * Writes each permanent effect's localized text into the effects text, one per line, in the order
 * the effects were added.
 */
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

public class PermanentEffectPanel : MonoBehaviour {
    [SerializeField] Text effects;

    public void UpdateEffects() {
        effects.text = string.Join("\n", PlayerInfo.Instance.permanentEffects.Select(Localization.Instance.GetLocale));
    }
}
