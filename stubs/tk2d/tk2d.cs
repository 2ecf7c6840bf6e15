// Stand-in for 2D Toolkit (tk2d): sprites, buttons, text and sprite animation, with blank placeholder art.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public static readonly tk2dSpriteCollectionData placeholder = new tk2dSpriteCollectionData();
	public readonly List<string> spriteNames = new List<string> { "-" };

	public int GetSpriteIdByName(string name)
	{
		if (!spriteNames.Contains(name))
			spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}
}

public class tk2dSprite : Component
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection = tk2dSpriteCollectionData.placeholder;
	public int spriteId;

	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

// A click (press, then release) on an enabled button sends TouchUp, with messageArg where set, to targetObject;
// TouchDown, where set, is sent on the press.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string TouchUp;
	public string TouchDown;
	public object messageArg;

	void OnMouseDown() => Send(TouchDown);

	void OnMouseUp() => Send(TouchUp);

	void Send(string message)
	{
		if (enabled && message != null)
			(targetObject ?? gameObject).SendMessage(message, messageArg);
	}
}

public class tk2dTextMesh : Component
{
	public string text = "";
}

public class tk2dSpriteAnimationClip
{
	public float length = 1f;
}

// Play runs a placeholder clip of a fixed length, then calls AnimationCompleted.
public class tk2dSpriteAnimator : MonoBehaviour
{
	readonly tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	bool playing;
	float left;

	public void Play()
	{
		playing = true;
		left = clip.length;
	}

	void Update()
	{
		if (playing && (left -= Time.deltaTime) <= 0f)
		{
			playing = false;
			AnimationCompleted?.Invoke(this, clip);
		}
	}
}
