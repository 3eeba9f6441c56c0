/*
 * Plays a timed intro on a coroutine: it shows a banner ad, slides a text panel in and out with
 * sound, and runs the conveyor animations and audio while pan1 moves. It then stops them and
 * enables the indicator and the machine_on button. The public methods handle buttons and events:
 * machine_on_button moves the picking machine, next_button_come plays particles and slides in the
 * next button, and gotonext loads LoadingScene with scene number 8. Objects are looked up by name
 * on every call, so each named object must exist and be active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class picking_script : MonoBehaviour {
	public GameObject on_button;

	// Use this for initialization
	IEnumerator Start () {
		// Forces a 1.5 (3:2) aspect ratio whatever the screen shape.
		Camera.main.aspect = 1.5f;
		
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.Middle_Right);
		yield return new WaitForSeconds (1.0f);
		
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("Position", new Vector3 (0.0f, -2.24f, 0.0f), "time", 1.0f, "islocal", true,"easetype","linear"));
			GameObject.Find ("text_sound").GetComponent<AudioSource>().Play ();
			// The text stays on screen for 3 seconds before sliding back up to y 4.71.
			yield return new WaitForSeconds(3.0f);
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("Position", new Vector3 (0.0f, 4.71f, 0.0f), 	"time", 1.0f, "islocal", true,"easetype","linear"));
			GameManager.Instance.load_count=0;
		yield return new WaitForSeconds(1.0f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (2.0f);
			iTween.MoveTo (GameObject.Find ("pan1"), iTween.Hash ("x", 12.33f, "y", -1.36f,"time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			// This waits as long as the 3-second pan move, so the belt stops just as the pan
			// arrives.
			yield return new WaitForSeconds (3.0f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=true;
			// The button is only enabled once the intro ends, so the machine cannot be started
			// early.
			GameObject.Find("machine_on").GetComponent<Button>().enabled=true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//............................ to start machine
	public void machine_on_button(){
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=false;
		on_button.SetActive (false);
		// This is started by its string name, so renaming machine_working breaks it without a
		// compile error.
		StartCoroutine ("machine_working");
	}
	//..........................machine function 
	IEnumerator machine_working(){
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 2.21f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	//................to come next button 
	public void next_button_come(){
		StartCoroutine ("wait");
	}
	IEnumerator wait(){
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 368f, "y", -47f, "z", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	//........................... to go next  
	public void gotonext(){
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
        // Set before the load so the static value is in place when LoadingScene starts.
        LoadingScene.SceneNumber = 8;
        SceneManager.LoadScene ("LoadingScene");
	}
}
