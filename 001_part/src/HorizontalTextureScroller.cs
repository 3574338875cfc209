using System;
using UnityEngine;

[Serializable]
public partial class HorizontalTextureScroller : MonoBehaviour
{
    public HorizontalTextureScroller() {}
    public void Start() {}
    public void Update() {
        float offset = Time.time * scrollSpeed;
        // Negative X offset slides the texture right; speed is in texture widths per second.
        renderer.material.SetTextureOffset("_MainTex", new Vector2(-offset, 0f));
    }
}
