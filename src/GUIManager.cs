/*
 * Activates the info box and fills it with the localized text for an id, through a static instance
 * set on Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour {
    public static GUIManager Instance;

    [SerializeField] Text infoBox;

    void Awake() {
        Instance = this;
    }

    public void ShowTextInfoBox(int id, Notificator.Type type) {
        infoBox.gameObject.SetActive(true);
        infoBox.text = Localization.Instance.GetLocale(id);
    }
}
