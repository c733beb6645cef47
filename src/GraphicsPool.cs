/*
 * Loads a sprite by name from the Graphics/ resource path.
 */
using UnityEngine;

public static class GraphicsPool {
    public static Sprite Get(string name) {
        return Resources.Load<Sprite>($"Graphics/{name}");
    }
}
