/*
 * Runs a timed truck scene. Start plays an intro, drives the van in, then enables the indicator
 * and three basket colliders. move_truck and stop_truck switch truck_start, which Update reads
 * each frame to scroll the background until it reaches its end point. Reaching the end hides the
 * handle, drives the van off and starts wait, which plays particle effects and slides in the next
 * button. gotonext then stores scene 3 and loads LoadingScene. Every object is looked up by name
 * with GameObject.Find, so each must be active when its step runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loaded_scene : MonoBehaviour {
	/// <summary>
	/// Nothing here assigns it, so it must be set from outside this class before show_handel or the
	/// end of the scroll uses it.
	/// </summary>
	public GameObject handel;
	/// <summary>
	/// While true, Update scrolls the background. It is cleared by stop_truck and once the scroll
	/// reaches its end.
	/// </summary>
	public bool truck_start;
	// Use this for initialization
	IEnumerator Start () {
// The waits in this coroutine add up to 9 seconds before the basket colliders are enabled, so the
// baskets can't be touched during the intro.
Camera.main.aspect =1.5f;
		yield return new WaitForSeconds(1);

		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("Position",new Vector3( 0, -2.24f,0) ,"time",1,"islocal",true,"easetype","linear"));
		GameObject.Find ("text_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("Position",new Vector3( 0, 4.71f,0) ,"time",1,"islocal",true,"easetype","linear"));
	  GameManager.Instance.load_count1 = 0;
		yield return new WaitForSeconds (1);
		GameObject.Find("Truck").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("van"),iTween.Hash("x",4.74f,"y",-1.41f,"time",2,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (2);
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
		GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (2);
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("basket1").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("basket1 (1)").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("basket1 (2)").GetComponent<BoxCollider> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
		if (truck_start) {
			// At 3.42 units per second, a background starting at x 0 reaches -38.4 after about
			// 11.2 seconds of truck_start staying true.
			if (GameObject.Find ("bg").transform.localPosition.x >= -38.4f && truck_start) {
				GameObject.Find ("bg").transform.Translate (-3.42f * Time.deltaTime, 0,0);
			}
			// At exactly -38.4 both checks pass in the same frame. Clearing truck_start inside
			// this block makes the van tween and wait start only once.
			if (GameObject.Find ("bg").transform.localPosition.x <= -38.4f && truck_start) {
				handel.SetActive (false);
				iTween.MoveTo (GameObject.Find ("van"),iTween.Hash("x",22.12f,"y",-1.41f,"z",0,"time",3,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","nextbutton","oncompletetarget",this.gameObject));
				Debug.Log ("heloooooooooooooooooo");
				truck_start = false;
				StartCoroutine ("wait");
			}
		
		}
	}
	public void show_handel(){
		GameObject.Find ("Truck").GetComponent<AudioSource> ().Stop ();
		handel.SetActive (true);
	}
	public void move_truck(){
		truck_start = true;
		GameObject.Find ("Truck").GetComponent<AudioSource> ().Play ();
		GameObject.Find("handel").GetComponent<Animator>().enabled=true;
		GameObject.Find ("Truck").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = true;
	}
	public void stop_truck(){
		truck_start = false;
		GameObject.Find ("Truck").GetComponent<AudioSource> ().Stop ();
		GameObject.Find("handel").GetComponent<Animator>().enabled=false;
		GameObject.Find ("Truck").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
	}
	public void next_button_come(){
		StartCoroutine ("wait");
	}
	/// <summary>
	/// Waits one second after stopping the truck sound, then plays the particles and slides the
	/// next button to local (368, -47) over one second.
	/// </summary>
	private IEnumerator wait(){
	
		GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x",368f,  "y",-47f, "z", 0,"time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	public void gotonext(){
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
		// The static value is set before the load call, so it is already in place when
		// LoadingScene starts.
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene ("LoadingScene");
		this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
	}
}
