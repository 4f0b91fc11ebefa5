using UnityEngine;

/// <summary>
/// The in-game item bar, prefab UI/gameItemUI.
/// </summary>
public class gameItemUI : MonoBehaviour
{
	public TextMesh movesTxtObject;
}
