public partial class HorizontalTextureScroller
{
	// Texture widths per second; set in the inspector.
	public float scrollSpeed;
}
