using UnityEngine;

public class insectMove : MonoBehaviour {

	Vector3 startPosition;

	// Use this for initialization
	void Start () {
		startPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		// Crawls to and fro about the spot where the germ started.
		transform.localPosition = startPosition + new Vector3 (Mathf.Sin (Time.time * 3f) * 10f, 0, 0);
	}
}
