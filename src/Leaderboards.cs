/// <summary>
/// Leaderboard ids that gamelogic.Leaderboard reports to. Plays go to board 1.
/// </summary>
public class Leaderboards
{
	public const int WINS = 0;
	public const int HALL = 2;
}
