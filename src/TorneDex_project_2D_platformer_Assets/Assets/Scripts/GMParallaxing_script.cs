using UnityEngine;

public class GMParallaxing_script : MonoBehaviour
{
    public Transform[] backgrounds; //Array of all backgrounds
    private float[] parallaxScales; // The proportion of camear movement to move backgrounds
    public float smoothing = 1f; // how smooth the parallax is going to be. make sure it's above 0

    private Transform cam;   // refrence to the camera
    private Vector3 previousCamPos; // store the position of the prevoius frame

    private void Awake()
    {
        // Set in Awake so cam exists before Start reads its position.
        cam = Camera.main.transform; // set up the refrence
    }
    // Start is called before the first frame update
    void Start()
    {
        previousCamPos = cam.position;
        parallaxScales = new float[backgrounds.Length];

        for( int i = 0; i < backgrounds.Length; i++)
        {
            // The scale is the negated z. A background at z 2 gets -2, and when the camera moves 1
            // unit right, its target moves 2 units right.
            parallaxScales[i] = backgrounds[i].position.z * -1;
        }
    }

   private void Update()
    {
        for (int i = 0; i < backgrounds.Length; i++)
        {
            float parallax = (previousCamPos.x - cam.position.x) * parallaxScales[i];
            float backgroundTargetPosX = backgrounds[i].position.x + parallax;

            Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX, backgrounds[i].position.y, backgrounds[i].position.z);
            // smoothing times deltaTime is the lerp fraction. Lerp clamps it at 1, which snaps to
            // the target; at 0 the backgrounds never move.
            backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
        }

        // Saved after the loop so every background uses the same frame's camera movement.
        previousCamPos = cam.position;
    }
}
