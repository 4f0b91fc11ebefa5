/*
 * Moves the object along local x at 820 units per second, scaled by frame time, and jumps it from
 * 1400 back to -1400 so the scroll loops without end.
 */
using UnityEngine;

public class BloodLoop : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		this.delta = Time.deltaTime;
		this.x = this.speed * this.delta;
		base.transform.localPosition = new Vector3(base.transform.localPosition.x + this.x, base.transform.localPosition.y, base.transform.localPosition.z);
		if (base.transform.localPosition.x >= 1400f)
		{
			base.transform.localPosition = new Vector3(-1400f, base.transform.localPosition.y, base.transform.localPosition.z);
		}
	}

	private float delta;

	private float x;

	private float y;

	private float z;

	private float speed = 820f;
}
