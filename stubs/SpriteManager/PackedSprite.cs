// Stand-in for SpriteManager 2's PackedSprite, an animated sprite: it keeps whether it is hidden, its colour and the
// animation playing, so that the host can show them. A plain stand-in written from the scripts' calls.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
	public bool hidden { get; private set; }

	public Color color { get; private set; }

	// The animation playing (a number or a name); null when the sprite shows its static frame.
	public string animation { get; private set; }

	public PackedSprite()
	{
		color = new Color(1f, 1f, 1f, 1f);
	}

	public void Hide(bool hide)
	{
		hidden = hide;
	}

	public void SetColor(Color c)
	{
		color = c;
	}

	/// <summary>
	/// Only records the index as text; SpriteManager 2 plays that animation.
	/// </summary>
	public void PlayAnim(int index)
	{
		animation = index.ToString();
	}

	public void PlayAnim(string name)
	{
		animation = name;
	}

	public void RevertToStatic()
	{
		animation = null;
	}
}
