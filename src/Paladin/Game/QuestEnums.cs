/*
 * Quest kinds, valued 0 and 1, and the two states a quest's button can take.
 */
namespace Paladin.Game
{
	// 0 daily, 1 weekly
	public enum QUEST_KIND
	{
		QUEST_DAILY = 0,
		QUEST_WEEKLY = 1
	}

	public enum QUEST_BUTTON_STATE
	{
		QUEST_BTN_ACCEPT,
		QUEST_BTN_CANCEL
	}
}
