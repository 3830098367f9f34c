using UnityEngine;
using System.Collections;

public class audioPlay : MonoBehaviour {
	public AudioClip buttonSound;
	public AudioClip spraySound;
	public AudioClip CoinMinusSound;
	public AudioClip CoinPlusSound;
	public AudioClip DonePress;
	public AudioClip ScissorCut;

	int number;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void audioClipSound(int no, float delay){
		// Each call waits with its own number, so a second call before this delay ends plays its
		// own clip.
		StartCoroutine (PlayAfterDelay (no, delay));
	}

	IEnumerator PlayAfterDelay(int no, float delay){
		yield return new WaitForSeconds (delay);
		number = no;
		audioplaysound ();
	}

	public void  audioplaysound(){
		// Numbers outside 0 to 5 play nothing.
		if (number == 0) {
			audio.PlayOneShot (buttonSound);
	}
		else if (number == 1) {
			audio.PlayOneShot (spraySound);
		}
		else if (number == 2) {
			audio.PlayOneShot (CoinMinusSound);
		}
		else if (number == 3) {
			audio.PlayOneShot (CoinPlusSound);
}
		else if (number == 4) {
			audio.PlayOneShot (DonePress);
}
		else if (number == 5) {
			audio.PlayOneShot (ScissorCut);
		}

	}
}
