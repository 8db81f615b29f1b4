// Stand-in for the store and billing service (Soomla.Store), which can't be had here: currencies
// whose balances are kept in PlayerPrefs, and packs of them priced on a market that answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	/// <summary>
	/// What a game hands the store: its currencies and its packs of them.
	/// </summary>
	public interface IStoreAssets
	{
		VirtualCurrency[] GetCurrencies();
		VirtualCurrencyPack[] GetCurrencyPacks();
	}

	public class VirtualItem
	{
		public readonly string Name;
		public readonly string ItemId;

		protected VirtualItem(string name, string itemId)
		{
			Name = name;
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string itemId) : base(name, itemId)
		{
		}

		/// <summary>
		/// Where the balance is kept in PlayerPrefs.
		/// </summary>
		string BalanceKey
		{
			get { return "balance." + ItemId; }
		}

		public int GetBalance()
		{
			int balance = PlayerPrefs.GetInt(BalanceKey);
			Console.Error.WriteLine("store: " + ItemId + " balance " + balance);
			return balance;
		}

		internal void Add(int amount)
		{
			PlayerPrefs.SetInt(BalanceKey, PlayerPrefs.GetInt(BalanceKey) + amount);
		}
	}

	public class PurchasableVirtualItem : VirtualItem
	{
		public readonly PurchaseWithMarket PurchaseType;

		protected PurchasableVirtualItem(string name, string itemId, PurchaseWithMarket purchaseType) : base(name, itemId)
		{
			PurchaseType = purchaseType;
		}
	}

	/// <summary>
	/// An amount of one currency, bought as one item.
	/// </summary>
	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public readonly int CurrencyAmount;
		public readonly string CurrencyItemId;

		public VirtualCurrencyPack(string name, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchaseType)
			: base(name, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	/// <summary>
	/// A price in real money, paid on the market.
	/// </summary>
	public class PurchaseWithMarket
	{
#pragma warning disable 0649
		// The market answers unpaid. Nothing here sets this; only a test may, from the tests.
		static bool paid;
#pragma warning restore 0649

		public readonly string ProductId;
		public readonly double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}

		internal void Buy(VirtualCurrencyPack pack)
		{
			if (!paid)
			{
				Console.Error.WriteLine("store: " + ProductId + " not paid");
				throw new InvalidOperationException("The market did not take payment for " + ProductId + ".");
			}
			StoreInventory.GiveItem(pack.CurrencyItemId, pack.CurrencyAmount);
			StoreEvents.OnMarketPurchase(pack, "", new Dictionary<string, string>());
		}
	}

	public static class SoomlaStore
	{
		public static bool Initialized { get; private set; }

		public static void Initialize(IStoreAssets assets)
		{
			StoreInfo.Set(assets);
			Initialized = true;
			Console.Error.WriteLine("store: initialised with " + assets.GetType().Name);
		}
	}

	public static class StoreInfo
	{
		static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

		internal static void Set(IStoreAssets assets)
		{
			items.Clear();
			foreach (VirtualCurrency currency in assets.GetCurrencies())
				items[currency.ItemId] = currency;
			foreach (VirtualCurrencyPack pack in assets.GetCurrencyPacks())
				items[pack.ItemId] = pack;
		}

		public static VirtualItem GetItemByItemId(string itemId)
		{
			VirtualItem item;
			if (!items.TryGetValue(itemId, out item))
				throw new KeyNotFoundException("The store holds no item " + itemId + ".");
			return item;
		}
	}

	public static class StoreInventory
	{
		public static void GiveItem(string itemId, int amount)
		{
			((VirtualCurrency)StoreInfo.GetItemByItemId(itemId)).Add(amount);
		}

		public static void TakeItem(string itemId, int amount)
		{
			((VirtualCurrency)StoreInfo.GetItemByItemId(itemId)).Add(-amount);
		}

		public static void BuyItem(string itemId)
		{
			VirtualCurrencyPack pack = (VirtualCurrencyPack)StoreInfo.GetItemByItemId(itemId);
			pack.PurchaseType.Buy(pack);
		}
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
	}
}
