// Stand-in for NGUI's small components: UIButtonOffset (moves a button while pressed), UIPlaySound (plays its clip
// on its trigger through NGUITools) and UITextList (a label that keeps a list of paragraphs).
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIButtonOffset : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 pressed = new Vector3(2f, -2f);
	public float duration = 0.2f;

	Vector3 mPos;
	bool mStarted = false;

	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		if (tweenTarget == null) tweenTarget = transform;
		mPos = tweenTarget.localPosition;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled) return;
		Start();
		TweenPosition.Begin(tweenTarget.gameObject, duration, isPressed ? mPos + pressed : mPos).method = UITweener.Method.SineInOut;
	}
}

public class UIPlaySound : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, Custom, OnEnable, OnDisable }

	public AudioClip audioClip;
	public Trigger trigger = Trigger.OnClick;
	public float volume = 1f;
	public float pitch = 1f;

	void OnClick() { if (trigger == Trigger.OnClick) Play(); }

	void OnPress(bool isPressed)
	{
		if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)) Play();
	}

	void OnEnable() { if (trigger == Trigger.OnEnable) Play(); }
	void OnDisable() { if (trigger == Trigger.OnDisable) Play(); }

	public void Play()
	{
		NGUITools.PlaySound(audioClip, volume, pitch);
	}
}

public class UITextList : MonoBehaviour
{
	public UILabel textLabel;
	public int paragraphHistory = 100;

	readonly List<string> mParagraphs = new List<string>();

	public bool isValid { get { return textLabel != null; } }

	public void Clear()
	{
		mParagraphs.Clear();
		UpdateVisibleText();
	}

	// Adds a paragraph at the end; the oldest go once there are more than paragraphHistory.
	public void Add(string text)
	{
		mParagraphs.Add(text ?? "");
		while (paragraphHistory > 0 && mParagraphs.Count > paragraphHistory) mParagraphs.RemoveAt(0);
		UpdateVisibleText();
	}

	void UpdateVisibleText()
	{
		if (textLabel == null) return;
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < mParagraphs.Count; i++)
		{
			if (i > 0) sb.Append('\n');
			sb.Append(mParagraphs[i]);
		}
		textLabel.text = sb.ToString();
	}
}
