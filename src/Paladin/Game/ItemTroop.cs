using System;

namespace Paladin.Game
{
	// One troop row: its first field is the ID, and items order by it
	public class ItemTroop : IComparable<ItemTroop>
	{
		public string Item_ID;

		public void setdata(string[] data)
		{
			Item_ID = data[0];
		}

		public int CompareTo(ItemTroop other)
		{
			return string.CompareOrdinal(Item_ID, other.Item_ID);
		}
	}
}
