/// <summary>
/// Level state shared by the scripts and kept across scene loads.
/// </summary>
public static class GameManager
{
	public static bool LevelCleared;
	public static bool GamePaused;
	public static bool PauseOnce;
}
