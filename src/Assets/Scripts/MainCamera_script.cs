/*
 * Makes the camera follow target smoothly with a horizontal look-ahead. Each frame it offsets the
 * target by lookAheadPos, keeps the camera's starting z distance, eases toward that point with
 * SmoothDamp and keeps y at or above yPosRestriction. When the target is gone, for example after
 * the player is destroyed, Update only searches for a "Player"-tagged object, at most every half
 * second.
 */
using UnityEngine;

public class MainCamera_script : MonoBehaviour
{
    public Transform target;
    private float offsetZ;
    public float damping = 1;
    public float lookAheadFactor = 3;
    public float lookAheadReturnSpeed = 0.5f;
    public float lookAheadMoveThreshold = 0.1f;
  
    public float yPosRestriction = -1f;

    private Vector3 lastTargetPosition;
    private Vector3 currentVelocity;
    private Vector3 lookAheadPos;
    private float nextTimeToSearch;

    // Start is called before the first frame update
    void Start()
    {
        // Start reads target directly, so target must be assigned in the inspector before the
        // scene runs.
        lastTargetPosition = target.position;
        offsetZ = (transform.position - target.position).z;
        // Detaching the camera makes it move in world space, not along with a former parent.
        transform.parent = null;
    }


    void Update()
    {
        if (target == null)
        {
            FindPlayer();
            return;
        }
        //only update lookahead pos if accelerating or changed direction
        float xMoveDelta = (target.position - lastTargetPosition).x;

        // The threshold applies to movement in this frame, not to speed. With the defaults, a
        // 0.2-unit step gives lookAheadPos (3,0,0), or (-3,0,0) when moving left.
        bool updateLookAheadTarget = Mathf.Abs(xMoveDelta) > lookAheadMoveThreshold;

        if(updateLookAheadTarget)
        {
            lookAheadPos = lookAheadFactor * Vector3.right * Mathf.Sign(xMoveDelta);
        }
        else
        {
            // Slides back toward zero at lookAheadReturnSpeed units per second; at 0.5, a full
            // 3-unit offset takes six seconds to vanish.
            lookAheadPos = Vector3.MoveTowards(lookAheadPos, Vector3.zero, Time.deltaTime * lookAheadReturnSpeed);
        }

        Vector3 aheadTargetPos = target.position + lookAheadPos + Vector3.forward * offsetZ;
        // damping is roughly the time SmoothDamp takes to reach the goal; currentVelocity must
        // persist between frames for the easing to be smooth.
        Vector3 newPos = Vector3.SmoothDamp(transform.position, aheadTargetPos, ref currentVelocity, damping);

        // Only the lower bound is clamped, so the camera never drops below yPosRestriction but can
        // rise freely.
        newPos = new Vector3(newPos.x, Mathf.Clamp(newPos.y, yPosRestriction, Mathf.Infinity), newPos.z);

        transform.position = newPos;

        lastTargetPosition = target.position;
    }

    void FindPlayer()
    {
        if(nextTimeToSearch <= Time.time)
        {
            GameObject searchResult = GameObject.FindGameObjectWithTag("Player");
            if(searchResult != null)
            {
                target = searchResult.transform;
            }
            // The next search is postponed even when one succeeds, so
            // GameObject.FindGameObjectWithTag runs at most twice a second.
            nextTimeToSearch = Time.time + 0.5f;
        }
    }
}
