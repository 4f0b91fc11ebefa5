/// <summary>
/// Item names keying ItemsC and ItemsT; their order scales ItemsValues figures and prices.
/// </summary>
public enum ItemsEnum
{
	ItemsGodsFinger,
	ItemsHeartOfAngel,
	ItemsBugle,
	ItemsSpartansouls,
	ItemsBoulder,
	bsc,
	Life,
	LifeMax
}
