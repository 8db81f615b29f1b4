using Soomla.Store;

/// <summary>
/// The store's items: the currencies credit and gold, and three packs of gold bought on the market.
/// </summary>
public class ColoniesAssets : IStoreAssets
{
	public VirtualCurrency[] GetCurrencies()
	{
		return new VirtualCurrency[] {
			new VirtualCurrency("Credit", "credit"),
			new VirtualCurrency("Gold", "gold")
		};
	}

	public VirtualCurrencyPack[] GetCurrencyPacks()
	{
		return new VirtualCurrencyPack[] {
			new VirtualCurrencyPack("30 gold", "gold_pack_0", 30, "gold", new PurchaseWithMarket("gold_pack_0", 0.99)),
			new VirtualCurrencyPack("100 gold", "gold_pack_1", 100, "gold", new PurchaseWithMarket("gold_pack_1", 2.99)),
			new VirtualCurrencyPack("250 gold", "gold_pack_2", 250, "gold", new PurchaseWithMarket("gold_pack_2", 5.99))
		};
	}
}
