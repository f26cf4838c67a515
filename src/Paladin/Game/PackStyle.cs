/*
 * Behaves exactly as TroopList under its own type; item_num goes to the base.
 */
namespace Paladin.Game
{
	public class PackStyle : TroopList
	{
		public PackStyle(int item_num) : base(item_num){}
	}
}
