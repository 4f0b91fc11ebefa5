// Stand-in for the iTween library, not the real one: AudioTo brings the target's AudioSource volume
// and pitch to the given values over game time, as a component on the target.
using System;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.source = target.GetComponent<AudioSource>();
		tween.from = new Vector2(tween.source.volume, tween.source.pitch);
		tween.to = new Vector2(volume, pitch);
		tween.time = time;
		tween.start = Time.time;
	}

	private void Update()
	{
		float t = Math.Min((Time.time - this.start) / this.time, 1f);
		this.source.volume = this.from.x + (this.to.x - this.from.x) * t;
		this.source.pitch = this.from.y + (this.to.y - this.from.y) * t;
		if (t >= 1f)
		{
			UnityEngine.Object.Destroy(this);
		}
	}

	private AudioSource source;

	private Vector2 from;

	private Vector2 to;

	private float time;

	private float start;
}
