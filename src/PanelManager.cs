/*
 * Exposes the permanent effect panel through a static instance set on Awake.
 */
using UnityEngine;

public class PanelManager : MonoBehaviour {
    public static PanelManager Instance;

    public PermanentEffectPanel PermanentEffectPanel;

    void Awake() {
        Instance = this;
    }
}
