/*
 * A TroopList with nothing added; its constructor only passes item_num on to the base.
 */
namespace Paladin.Game
{
	public class PackEquipment : TroopList
	{
		public PackEquipment(int item_num) : base(item_num){}
	}
}
