using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills a value table: for each name of an enum, one Vector2 per upgrade level 0 to 5, x the figure at
/// that level and y its price, both growing with the kind's place in the enum and with the level.
/// </summary>
public class ValueTable
{
	public static Dictionary<string, Vector2[]> Fill(Type kinds, float figure, float price)
	{
		Dictionary<string, Vector2[]> table = new Dictionary<string, Vector2[]>();
		string[] names = Enum.GetNames(kinds);
		for (int i = 0; i < names.Length; i++)
		{
			table[names[i]] = new Vector2[6];
			for (int level = 0; level < 6; level++)
			{
				table[names[i]][level] = new Vector2(figure * (i + 1) * (level + 1), price * (i + 1) * (level + 1));
			}
		}
		return table;
	}
}
