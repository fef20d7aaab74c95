/*
 * Keeps the level's dialog. Awake stores the instance in the static Instance so PlayerCar_Script
 * can call LevelComplete, GameOver or OnPause, and Show records which dialog to show. Each GUI
 * pass, OnGUI drops a pause dialog once the player is no longer paused and otherwise asks the
 * player to draw the chosen dialog.
 */
using UnityEngine;

[System.Serializable]
public class GUIManager : MonoBehaviour
{
    [System.NonSerialized]
    public static GUIManager Instance;

    public GameObject loading;

    public PlayerCar_Script player;

    public bool isDialog;

    public eDialogs dialog;

    public virtual void Awake()
    {
        Instance = this;
    }

    public virtual void LevelComplete()
    {
        Show(eDialogs.Success);
    }

    public virtual void GameOver()
    {
        Show(PlayerCar_Script.isCrashed ? eDialogs.Crashed : eDialogs.TimeOver);
    }

    public virtual void OnPause()
    {
        Show(eDialogs.Paused);
    }

    public virtual void Show(eDialogs shown)
    {
        dialog = shown;
        isDialog = true;
    }

    public virtual void OnGUI()
    {
        if (dialog == eDialogs.Paused && !player.isPaused)
            isDialog = false;
        if (isDialog)
            player.ShowDialog(dialog);
    }
}
