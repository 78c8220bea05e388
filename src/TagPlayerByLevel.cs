/// <summary>
/// Always returns the tag "Player", which VictoryPoint compares against the tag of each entering
/// collider.
/// </summary>
public class TagPlayerByLevel {

	public static string GetTagPlayer () {
		return "Player";
	}
}
