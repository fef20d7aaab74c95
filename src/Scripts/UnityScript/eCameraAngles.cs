/// <summary>
/// Serializable set of four camera angles, valued by order from Normal as 0 to BackView as 3.
/// </summary>
[System.Serializable]
public enum eCameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
