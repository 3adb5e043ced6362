/*
 * Plays one of fourteen clips, chosen by an index from 0 to 13, after a delay in seconds.
 * audioClipSound starts a coroutine that waits, stores the index in the shared number field and
 * then calls audioplaysound, which maps that index to a clip and plays it through the object's
 * AudioSource.
 */
using UnityEngine;
using System.Collections;

public class audioPlay : MonoBehaviour
{
	public AudioClip heartBeat;
	public AudioClip digitalBeep;
	public AudioClip injectionInsert;
	public AudioClip LightOn;
	public AudioClip StomachStretch;

	public AudioClip bugRemove;
	public AudioClip waterSuck;
	public AudioClip OintmentCream;
	public AudioClip bloodBottleFill;
	public AudioClip stitchesClip;
	public AudioClip bandageClip;
	public AudioClip ThermSound;
	public AudioClip knifeSound;
	public AudioClip buttonSound;
	private int number;

	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{	

	}

	public void audioClipSound(int no,float delay)
	{
		// Each call waits with its own number, so a second call before the delay ends still plays
		// both clips.
		StartCoroutine (audioplaysoundAfter (no, delay));
	}

	IEnumerator audioplaysoundAfter(int no,float delay)
	{
		yield return new WaitForSeconds (delay);
		// The index is stored just before the call so the clip matches this coroutine's own index.
		// A direct call to audioplaysound plays whatever index was stored last, or 0 (heartBeat)
		// if none has been stored yet.
		number = no;
		audioplaysound ();
	}

	public void audioplaysound()
	{
		// PlayOneShot lets clips overlap instead of cutting each other off. An index outside 0 to
		// 13 matches no branch and plays nothing.
		if (number == 0)
			audio.PlayOneShot (heartBeat);
		else if (number == 1)
			audio.PlayOneShot (digitalBeep);
		else if (number == 2)
			audio.PlayOneShot (injectionInsert);
		else if (number == 3)
			audio.PlayOneShot (LightOn);
		else if (number == 4)
			audio.PlayOneShot (StomachStretch);
		else if (number == 5)
			audio.PlayOneShot(bugRemove);
	
		else if (number == 6)
			audio.PlayOneShot(waterSuck);

		else if (number == 7)
			audio.PlayOneShot(OintmentCream);
		else if (number == 8)
			audio.PlayOneShot(bloodBottleFill);
		else if (number == 9)
			audio.PlayOneShot(stitchesClip);
		else if (number == 10)
			audio.PlayOneShot(bandageClip);
		else if (number == 11)
			audio.PlayOneShot(ThermSound);
		else if (number == 12)
			audio.PlayOneShot(knifeSound);
		else if (number == 13)
			audio.PlayOneShot (buttonSound);
		
	}

}
