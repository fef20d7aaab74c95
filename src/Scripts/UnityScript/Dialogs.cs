/// <summary>
/// Serializable set of five dialog kinds, valued by order from Success as 0 to warning as 4.
/// </summary>
[System.Serializable]
public enum Dialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
