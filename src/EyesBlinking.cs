/*
 * Shows the character picked by StaticVariables.CharacterNo and blinks its eyes by toggling the
 * Image on its sixth child every 1.5 seconds, starting 1.5 seconds after Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class EyesBlinking : MonoBehaviour {

	public GameObject[] character;

	// Use this for initialization
	void Start () {
		character [StaticVariables.CharacterNo].SetActive(true);
	if (StaticVariables.bandage7Done == true) {
			// Once bandage 7 is done, the fourth child's Image is shown and the root's own Image
			// is hidden.
			character [StaticVariables.CharacterNo].transform.GetChild (3).GetComponent<Image> ().enabled = true;
			character [StaticVariables.CharacterNo].GetComponent<Image> ().enabled = false;
		}
		InvokeRepeating ("ToggleEyes", 1.5f, 1.5f);
	}

	// Update is called once per frame
	void Update () {
		
	}

	void ToggleEyes()
	{
			if (character [StaticVariables.CharacterNo].transform.GetChild (5).GetComponent<Image> ().enabled == true) {
				character [StaticVariables.CharacterNo].transform.GetChild (5).GetComponent<Image> ().enabled = false;
			} 
			else
			character [StaticVariables.CharacterNo].transform.GetChild (5).GetComponent<Image> ().enabled = true;


	}
}
