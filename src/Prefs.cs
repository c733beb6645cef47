/*
 * Shares one WaitForFixedUpdate instance for coroutines to yield on.
 */
using UnityEngine;

public static class Prefs {
    public static class Time {
        public static readonly WaitForFixedUpdate fixedUpdate = new WaitForFixedUpdate();
    }
}
