// Stand-in for the 2D Toolkit sprite: it keeps what the scripts set; nothing is drawn here.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	// The stand-in's own: the names of the sprite's collection, which the scene gives; an id is a name's place.
	public List<string> spriteNames = new List<string>();

	public Vector3 scale { get; set; } = new Vector3(1f, 1f, 1f);
	public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	public int spriteId { get; private set; }

	public int GetSpriteIdByName (string name) {
		return spriteNames.IndexOf(name);
	}

	// An id outside the collection is logged, and the sprite stays as it was.
	public void SetSprite (int newSpriteId) {
		if (newSpriteId < 0 || newSpriteId >= spriteNames.Count) {
			Debug.Log("tk2dSprite " + name + ": no sprite " + newSpriteId);
			return;
		}
		spriteId = newSpriteId;
	}

	public void SetSprite (string spriteName) {
		int id = GetSpriteIdByName(spriteName);
		if (id < 0) {
			Debug.Log("tk2dSprite " + name + ": no sprite named " + spriteName);
			return;
		}
		spriteId = id;
	}
}
