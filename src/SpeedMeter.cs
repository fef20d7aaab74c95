/*
 * Draws the speed from GameConstants, cut to an int, at the top left on every GUI pass.
 * PlayerCar_Script disables it whenever play stops.
 */
using UnityEngine;

[System.Serializable]
public class SpeedMeter : MonoBehaviour
{
    public GUIStyle labels;

    public void Start()
    {
        labels.normal.textColor = Color.white;
        labels.fontSize = TimerFormat.getFontSize(20);
    }

    public void OnGUI()
    {
        GUI.Box(new Rect(0.02f * Screen.width, 0.02f * Screen.height, 200f, 40f), "Speed : " + (int)GameConstants.PlayerCarSpeed, labels);
    }
}
