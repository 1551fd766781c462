using UnityEngine.UI;
using UnityEngine;

public class Life_script : MonoBehaviour
{
    public static int lifeCounter = 15;
    public int startingLives;
    public Text text;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        lifeCounter = startingLives;
    }

    private void Awake()
    {
        // Awake runs before Start, so startingLives copies the static count and Start writes it
        // back unchanged. Lives carry across scene reloads.
        startingLives = lifeCounter;
    }
    // Update is called once per frame
    void Update()
    {
        text.text = "x " + lifeCounter;
    }
}
