using UnityEngine;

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
		number = no;
		// Only one pending number is kept, so a second call before this delay ends changes which
		// clip both scheduled calls play.
		Invoke ("audioplaysound", delay);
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
