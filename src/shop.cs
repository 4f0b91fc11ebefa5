using System.Collections.Generic;

/// <summary>
/// Shop prices by shopItems name: the short form and the long one with its currency sign.
/// </summary>
public class shop
{
	public static Dictionary<string, string> shopItemPrice = new Dictionary<string, string>();

	public static Dictionary<string, string> shopItemPriceLong = new Dictionary<string, string>();
}
