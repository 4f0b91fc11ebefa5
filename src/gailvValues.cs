using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each character's skill chance by upgrade level: x the figure, y the price of that level.
/// </summary>
public class gailvValues
{
	public static void init()
	{
		gailvValues.values = ValueTable.Fill(typeof(Chacter), 3f, 70f);
	}

	public static Dictionary<string, Vector2[]> values;
}
