/*
 * Each frame, moves the object along its own local Y axis at speed units per second until it is
 * within one unit of the current waypoint, then targets the next one, wrapping to the first after
 * the last, unless stopMovement is set.
 */
using UnityEngine;

public class WaypointsScript : MonoBehaviour {

    public Transform[] waypoints;
    public int waypointID = 0;
    public int maxPoints;
    public float speed;
    public bool stopMovement = false ;


   
	// Use this for initialization
    void Start() {
      
    }

    // Update is called once per frame
    void Update() {

       

        if (stopMovement == false)
        {
            if (waypointID == waypoints.Length)
            {
                waypointID = 0;
            }

            if (Vector3.Distance(waypoints[waypointID].transform.position, transform.position) > 1)
            {
                gameObject.transform.Translate(0, speed * Time.deltaTime, 0);
            }
            else
            {
                waypointID++;
            }
        }
    }
}
