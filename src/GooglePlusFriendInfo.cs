/// <summary>
/// Holds one friend's id, name and avatar URL; getUrl swaps the "sz=50" avatar size parameter for
/// the size asked for.
/// </summary>
public class GooglePlusFriendInfo
{
	public string playerId;
	public string avatarUrl;
	public string name;
	
	private string sizeString = "sz=50";
	
	public string getUrl(int size)
	{
		return avatarUrl.Replace(sizeString, "sz=" + size);
	}
}
