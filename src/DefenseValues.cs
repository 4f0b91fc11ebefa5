using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each character's defence by upgrade level: x the figure, y the price of that level.
/// </summary>
public class DefenseValues
{
	public static void init()
	{
		DefenseValues.values = ValueTable.Fill(typeof(Chacter), 5f, 80f);
	}

	public static Dictionary<string, Vector2[]> values;
}
