using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each character's hit points by upgrade level: x the figure, y the price of that level.
/// </summary>
public class HPValues
{
	public static void init()
	{
		HPValues.values = ValueTable.Fill(typeof(Chacter), 50f, 120f);
	}

	public static Dictionary<string, Vector2[]> values;
}
