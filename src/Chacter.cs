/// <summary>
/// Names the characters; each one's place here scales its value-table figures and prices.
/// </summary>
public enum Chacter
{
	Peasants,
	Swordsmen,
	Pikemen,
	Archers,
	ArmouredSwordsmen,
	EagleWarrior,
	FeudalKnights,
	RoyalGuards,
	RoyalKnights,
	SergeantSwordsmen,
	Warlock,
	Wizards,
	Camp,
	Coins
}
