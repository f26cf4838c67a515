/*
 * Adds no members to TroopList and hands item_num straight to the base constructor.
 */
namespace Paladin.Game
{
	public class PackSkill : TroopList
	{
		public PackSkill(int item_num) : base(item_num){}
	}
}
