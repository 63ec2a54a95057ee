// Stand-in for the Soomla store: kept in memory; no item is owned, as unpaid, till a test gives it.
using System.Collections.Generic;

namespace Soomla {
	public static class KeyValueStorage {
		static Dictionary<string, string> values = new();
		public static string GetValue(string key) => values.GetValueOrDefault(key);
		public static void SetValue(string key, string value) => values[key] = value;
	}
}

namespace Soomla.Store {
	public static class StoreInventory {
		static Dictionary<string, int> balances = new();
		public static int GetItemBalance(string itemId) => balances.GetValueOrDefault(itemId);
		public static void TakeItem(string itemId, int amount) => balances[itemId] = GetItemBalance(itemId) - amount;
		public static void GiveItem(string itemId, int amount) => TakeItem(itemId, -amount);
	}
}

namespace Soomla.Highway { }
