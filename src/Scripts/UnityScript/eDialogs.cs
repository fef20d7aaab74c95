/// <summary>
/// Same five dialog kinds in the same order as Dialogs, so Success is 0 and warning is 4.
/// </summary>
[System.Serializable]
public enum eDialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
