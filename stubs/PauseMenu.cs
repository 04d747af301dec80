// Stand-in for the pause menu of Unity's sample assets: MenuOff closes the menu and lets time run.
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public void MenuOff()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
    }
}
