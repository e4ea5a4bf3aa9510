// Stand-in for 2D Toolkit (tk2d), the sprite and button library: a small working replacement
// written from this game's calls. There is no art: a sprite is known by its name.
using System.Collections.Generic;
using UnityEngine;

/// <summary>The names of the sprites, each known by its place in the list; a name is taken in
/// the first time it is asked for.</summary>
public class tk2dSpriteCollectionData {
	readonly List<string> spriteNames = new List<string>();
	public int GetSpriteIdByName(string name) {
		if (!spriteNames.Contains(name)) spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}
	public string GetSpriteName(int spriteId) { return spriteNames[spriteId]; }
}

public class tk2dBaseSprite : MonoBehaviour {
	static readonly tk2dSpriteCollectionData collection = new tk2dSpriteCollectionData();
	public Color color = Color.white;
	public string spriteName;
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection { get { return collection; } }
	public void SetSprite(int spriteId) { spriteName = collection.GetSpriteName(spriteId); }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dTiledSprite : tk2dBaseSprite {
	public Vector2 dimensions;
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public bool Playing;
	public void Play() { Playing = true; }
}

public class tk2dTextMesh : MonoBehaviour { }

/// <summary>A tap (the pointer down and up on the object) sends messageName to targetObject, with
/// the button's number where the handler takes one; a disabled button does nothing.</summary>
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName;
	public int number;
	void OnMouseUp() {
		if (enabled) targetObject.SendMessage(messageName, number);
	}
}
