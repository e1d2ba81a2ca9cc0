/// <summary>
/// Values shared across scenes. MaxLevels is the level chosen on the level-selection screen; the
/// sounds start enabled and nothing in the game turns them off.
/// </summary>
public static class StaticVariables
{
	public static int MaxLevels;
	public static bool soundsEnabled = true;
}
