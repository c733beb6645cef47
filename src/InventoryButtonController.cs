/*
 * Opens an inventory panel named after this button and restyles the button from a sprite. A click
 * starts a coroutine that asks the panel controller to open the matching panel, waits one yield,
 * then plays a page-flip sound.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

public class InventoryButtonController : MonoBehaviour {

    public void onClick() {
        StartCoroutine(OpenPanel());
    }

    IEnumerator OpenPanel() {
        // Builds the method name from the object name, so an object named "SkillsButton" invokes
        // "OpenSkillsPanel" with a zero delay.
        string panel = "Open" + name.Replace("Button", string.Empty) + "Panel";
        InventoryPanelController.Instance.Invoke(panel, 0);

        yield return Prefs.Time.fixedUpdate;

        SoundManager.Instance.Play(Sound.book_flip);
    }

    public void SetSprite(Sprite sprite) {
        var image = GetComponent<Image>();
        image.sprite = sprite;

        var rt = GetComponent<RectTransform>();
        rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, sprite.rect.width);
        rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, sprite.rect.height);

        if(sprite.name.Contains("large")) {
            var color = new Color32(255, 255, 218, 255);
            // GetComponentsInChildren includes this object's own Image first, so index 1 is the
            // first child Image; at least one child Image is required.
            GetComponentsInChildren<Image>()[1].color = color;
            image.color = color;
        } else {
            var color = Color.white;
            GetComponentsInChildren<Image>()[1].color = color;
            image.color = color;
        }
    }                
}
