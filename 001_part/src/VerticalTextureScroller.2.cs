public partial class VerticalTextureScroller
{
	// Texture heights per second; set in the inspector.
	public float scrollSpeed;
}
