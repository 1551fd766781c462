/*
 * Main-menu buttons. PlayGame sets the shared life counter back to 15 before loading sceneName;
 * QuitGame closes the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Menu_script : MonoBehaviour
{
    public string sceneName;

    public void PlayGame()
    {
        Life_script.lifeCounter = 15;
        SceneManager.LoadScene(sceneName);
    }

    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
