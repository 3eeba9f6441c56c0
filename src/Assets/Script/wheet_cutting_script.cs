/*
 * Runs a timed intro. It shows a top banner, slides the caption in and out, and resets both
 * GameManager load counters. It then moves ari into place and enables its collider, the indicator
 * and the prompt text. next_button_come hides Text1 and starts wait for the particle effects and
 * the next button. gotonext stores scene 2 and loads LoadingScene. Objects are found by name, so
 * each must be active when it is looked up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class wheet_cutting_script : MonoBehaviour {
	/// <summary>
	/// Assigned only about five seconds into Start, so it is null until then.
	/// </summary>
	public static wheet_cutting_script  instance;
	public	List<GameObject> listOfUpperWheat = new List<GameObject>();
	// Use this for initialization
	IEnumerator  Start () {
		
		Camera.main.aspect =1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Up);
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("Position",new Vector3( 0, -2.24f,0) ,"time",1,"islocal",true,"easetype","linear"));
		GameObject.Find ("text_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("Position",new Vector3( 0, 4.71f,0) ,"time",1,"islocal",true,"easetype","linear"));
	    GameManager.Instance.load_count1 = 0;
		yield return new WaitForSeconds (1);
		instance = this;
		GameManager.Instance.load_count = 0;
		iTween.MoveTo(GameObject.Find("ari"),iTween.Hash("x",3.555f,"y",-2.398f,"time",2,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (2);
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("ari").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Text").GetComponent<Text> ().enabled = true;
}
	// Update is called once per frame
	void Update () {
		
	}

	public void next_button_come(){
		// Only the Text component is disabled here, so the object stays active and the
		// GameObject.Find in wait can still locate it and deactivate it.
		GameObject.Find ("Text1").GetComponent<Text>().enabled = false;
		StartCoroutine ("wait");
	}

	private IEnumerator wait(){
				GameObject.Find ("Text1").SetActive (false);
				yield return new WaitForSeconds (1f);
				GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x",368f,  "y",-47f, "z", 0,"time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
	}

	public void gotonext(){
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber = 2;
			SceneManager.LoadScene ("LoadingScene");
	}
}
