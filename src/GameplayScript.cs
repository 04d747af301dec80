using UnityEngine;

/// <summary>
/// Shows and hides the game's panels: the control buttons while driving and the level-complete
/// panel at the end.
/// </summary>
public class GameplayScript : MonoBehaviour
{
    public GameObject GameButtons;
    public GameObject LevelCompletePanel;

    public void HideGameButtons()
    {
        GameButtons.SetActive(false);
    }

    public void ShowGameComplete()
    {
        HideGameButtons();
        LevelCompletePanel.SetActive(true);
    }
}
