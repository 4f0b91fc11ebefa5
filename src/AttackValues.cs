using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each character's attack by upgrade level: x the figure, y the price of that level. Its isinit tells
/// whether the value tables have been filled.
/// </summary>
public class AttackValues
{
	public static void init()
	{
		AttackValues.values = ValueTable.Fill(typeof(Chacter), 10f, 100f);
		AttackValues.isinit = true;
	}

	public static Vector2 getData(Chacter c, int level)
	{
		return AttackValues.values[c.ToString()][level];
	}

	public static bool isinit;

	public static Dictionary<string, Vector2[]> values;
}
