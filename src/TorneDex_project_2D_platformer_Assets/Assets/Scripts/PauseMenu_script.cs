/*
 * Escape toggles the pause state. Pause shows pauseMenuUI and sets Time.timeScale to 0; Resume
 * hides both panels and restores 1. GameIsPaused is static, so other scripts can read it, and its
 * value survives a scene load.
 */
using UnityEngine;

public class PauseMenu_script : MonoBehaviour
{
    public static bool GameIsPaused = false;

   public GameObject pauseMenuUI;
   public GameObject howToPlayUI;
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Resume();
            }else
            {
                Pause();
            }
        }
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        howToPlayUI.SetActive(false);
        // At timeScale 0, physics and WaitForSeconds stop, but Update still runs, so Escape keeps
        // working while paused.
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    public void Pause()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }

    public void HowToPlay()
    {
        // The game stays paused while the how-to-play panel is shown; Resume hides it as well.
        pauseMenuUI.SetActive(false);
        howToPlayUI.SetActive(true);
    }
}
