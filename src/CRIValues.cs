using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each character's critical hit rate by upgrade level: x the figure, y the price of that level.
/// </summary>
public class CRIValues
{
	public static void init()
	{
		CRIValues.values = ValueTable.Fill(typeof(Chacter), 2f, 90f);
	}

	public static Dictionary<string, Vector2[]> values;
}
