using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each character's speed by upgrade level: x the figure, y the price of that level.
/// </summary>
public class SpeedValues
{
	public static void init()
	{
		SpeedValues.values = ValueTable.Fill(typeof(Chacter), 1f, 60f);
	}

	public static Dictionary<string, Vector2[]> values;
}
