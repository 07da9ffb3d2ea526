// Stand-in for the 2D Toolkit plug-in: sprites keep their colour, sorting order and current sprite name, and
// a button passes the host's tap on as a message. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		return spriteNames.IndexOf(name);
	}
}

/// <summary>What the two kinds of sprite share.</summary>
public class tk2dBaseSprite : Component
{
	public int SortingOrder;
}

public class tk2dSprite : tk2dBaseSprite
{
	public Color color = new Color(1, 1, 1, 1);
	public int spriteId;
	public readonly tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}

	public string CurrentSpriteName
	{
		get { return spriteId >= 0 && spriteId < Collection.spriteNames.Count ? Collection.spriteNames[spriteId] : null; }
	}
}

public class tk2dTiledSprite : tk2dBaseSprite
{
	public Vector2 dimensions;
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	/// <summary>A tap from the host: sends the message, with its argument, only while enabled and seen.</summary>
	public bool Tap()
	{
		if (!enabled || !Host.Sees(gameObject)) return false;
		targetObject.SendMessage(messageName, messageArgument);
		return true;
	}
}
