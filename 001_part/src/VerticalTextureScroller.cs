using System;
using UnityEngine;

[Serializable]
public class VerticalTextureScroller : MonoBehaviour
{
    // Texture heights per second; set in the inspector.
    public float scrollSpeed;

    public void Start() {}
    public void Update() {
        float offset = Time.time * scrollSpeed;
        // Offset is negated so the texture slides down; it grows with elapsed time, so texture
        // wrapping must be set to repeat.
        renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, -offset));
    }
}
