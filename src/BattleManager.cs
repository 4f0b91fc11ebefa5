using System.Collections.Generic;

/// <summary>
/// The characters that fight in the current level.
/// </summary>
public class BattleManager
{
	public static void initBattle()
	{
		BattleManager.InbattleChacter = new List<Chacter>();
	}

	public static List<Chacter> InbattleChacter;
}
