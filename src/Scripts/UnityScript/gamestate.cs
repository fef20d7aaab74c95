/// <summary>
/// Serializable two-value game state with no pause: play is 0 and nonplay is 1.
/// </summary>
[System.Serializable]
public enum gamestate
{
	play,
	nonplay
}
