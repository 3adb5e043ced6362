/*
 * Draws, in the Scene view, a green sphere of radius 0.5 at this object and a line to target.
 */
using UnityEngine;


 

public class DrawGizmos : MonoBehaviour {

	public Transform target; 

	 void Start (){
	}

	void Update() {
	}

	void OnDrawGizmos(){
		Gizmos.color = Color.green; 
		Gizmos.DrawSphere (transform.position, 0.5f); 
		Gizmos.DrawLine (transform.position, target.transform.position); 
	}

}
