/*
 * Keeps one instance alive and, once per run, asks the font to put every character of the text
 * asset into its dynamic texture, then logs that texture's size.
 */
using System;
using UnityEngine;

public class SZUIDynamicFontProblemFix : MonoBehaviour
{
	private void Awake()
	{
		// The first instance claims inst and any later one is destroyed; because the static
		// isFixed is set, the request is not repeated even if inst is replaced.
		if (SZUIDynamicFontProblemFix.inst == null)
		{
			SZUIDynamicFontProblemFix.inst = this;
		}
		if (SZUIDynamicFontProblemFix.inst != null && SZUIDynamicFontProblemFix.inst != this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			this.DynamicFontProblemFix();
		}
	}

	public void DynamicFontProblemFix()
	{
		if (!SZUIDynamicFontProblemFix.isFixed)
		{
			SZUIDynamicFontProblemFix.isFixed = true;
			this.font.RequestCharactersInTexture(this.text.text);
			Texture mainTexture = this.font.material.mainTexture;
			Debug.Log(string.Format("texture:{0}   {1}", mainTexture.width, mainTexture.height));
		}
	}

	private static SZUIDynamicFontProblemFix Inst
	{
		get
		{
			if (SZUIDynamicFontProblemFix.inst == null)
			{
				SZUIDynamicFontProblemFix.inst = new GameObject(typeof(SZUIDynamicFontProblemFix).Name).AddComponent<SZUIDynamicFontProblemFix>();
			}
			return SZUIDynamicFontProblemFix.inst;
		}
	}

	public Font font;

	public TextAsset text;

	private static SZUIDynamicFontProblemFix inst;

	private static bool isFixed = false;
}
