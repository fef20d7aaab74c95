/// <summary>
/// Serializable game states, valued by order: play is 0, nonplay is 1 and pause is 2.
/// </summary>
[System.Serializable]
public enum egamestate
{
	play,
	nonplay,
	pause
}
