using System;
using UnityEngine;

[Serializable]
public class HorizontalTextureScroller : MonoBehaviour
{
    // Texture widths per second; set in the inspector.
    public float scrollSpeed;

    public void Start() {}
    public void Update() {
        float offset = Time.time * scrollSpeed;
        // Negative X offset slides the texture right; speed is in texture widths per second.
        renderer.material.SetTextureOffset("_MainTex", new Vector2(-offset, 0f));
    }
}
