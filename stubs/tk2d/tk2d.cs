// Stand-in for 2D Toolkit's button, sprite and sprite collection: state only, no drawing.
using System;
using UnityEngine;

/// <summary>On the pointer's release while enabled, sends TouchUp (with its number, where it has one) to its target.</summary>
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string TouchUp;
	public int number;

	void OnMouseUp() { targetObject.SendMessage(TouchUp, number); }

	public override string ToString() { return "tk2dButton(" + TouchUp + (number == 0 ? "" : " " + number) + ")"; }
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1);
	public int SortingOrder, spriteId;
	public tk2dSpriteCollectionData Collection;

	public void SetSprite(int id) { spriteId = id; }

	public override string ToString() { return "tk2dSprite(" + (Collection == null ? "" : Collection.spriteNames[spriteId]) + " " + color + " order " + SortingOrder + ")"; }
}

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	public int GetSpriteIdByName(string name) { return Array.IndexOf(spriteNames, name); }
}
