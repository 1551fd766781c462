/*
 * A UI handler that logs "Quit" and closes the application; Application.Quit has no effect inside
 * the Unity editor.
 */
using UnityEngine;

public class GameOver_script : MonoBehaviour
{
    

    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
