using UnityEngine;

public class Gam_Over_script : MonoBehaviour
{
    

    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
