using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each item's effect by upgrade level: x the figure, y the price of that level.
/// </summary>
public class ItemsValues
{
	public static void init()
	{
		ItemsValues.values = ValueTable.Fill(typeof(ItemsEnum), 1f, 200f);
	}

	public static Dictionary<string, Vector2[]> values;
}
