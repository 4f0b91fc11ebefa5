using UnityEngine;

/// <summary>
/// A stage's values, on each prefab under Resources/Stages.
/// </summary>
public class stage1 : MonoBehaviour
{
	public float CanfillRate;

	public int MaxChacter;
}
