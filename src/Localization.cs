/*
 * Loads id=text lines once on Awake and looks texts up by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class Localization : MonoBehaviour {
    public static Localization Instance;

    Dictionary<int, string> locales;

    void Awake() {
        Instance = this;

        // Each line is split at the first '=' only, so '7=a=b' maps 7 to 'a=b'; blank lines are
        // dropped.
        locales = Resources.Load<TextAsset>("Localization").text.Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(line => line.Split('=', 2)).ToDictionary(parts => int.Parse(parts[0]), parts => parts[1]);
    }

    public string GetLocale(int id) {
        return locales[id];
    }
}
