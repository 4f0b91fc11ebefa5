/// <summary>
/// Eight shop offers, numbered 0 to 7 in the order declared here.
/// </summary>
public enum shopItems
{
	Coins20000,
	Coins50000,
	Coins250000,
	Coins1200000,
	Life3,
	Life8,
	Life20,
	Life50
}
