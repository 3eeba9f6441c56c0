/*
 * Loads baskets onto a vehicle when a collider tagged "baskets" enters this object's trigger. Each
 * basket raises GameManager.Instance.load_count, loses its Drag, and is parented here. After one
 * second it slides to a slot chosen by its name. On the third load the indicator is hidden, and
 * after three seconds "van" moves with the tyres animating. The loaded_scene component on
 * "Truck_loading" then gets show_handel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class load_in_tractor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private IEnumerator OnTriggerEnter(Collider col)
	{
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();//dust
		GameObject.Find("particle1").GetComponent<AudioSource>().Play();
		//loading baskets in trucks
		if (col.gameObject.tag == "baskets") {
			// The pre-increment stores the new total. For example, the third basket raises the
			// count from 2 to 3 and starts the departure.
			int loaded = ++GameManager.Instance.load_count;
			Debug.Log (GameManager.Instance.load_count);
			Destroy (col.gameObject.GetComponent<Drag> ());
			// The basket is parented before the tweens below, so their "islocal" coordinates are
			// relative to this object.
			col.gameObject.transform.parent =this.gameObject.transform;
			GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (1);
			col.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 12;
			// A basket with any other name gets no slot tween and stays where it was dropped.
			if (col.gameObject.name == "basket1") {
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", -0.6209f, "y", 0.802f, "z", 0, "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));

			} else if (col.gameObject.name == "basket1 (1)") {
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", -1.781f, "y", 0.802f, "z", 0, "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));

			} else if (col.gameObject.name == "basket1 (2)") {
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", -3.159f, "y", 0.802f, "z", 0, "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));

			}

			if (loaded == 3) {
				GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
				yield return new WaitForSeconds (1);
				yield return new WaitForSeconds (2);
				GameObject.Find ("tyres").GetComponent<Animator> ().enabled = true;
				iTween.MoveTo (GameObject.Find ("van"), iTween.Hash ("x", -1.66f, "y", -1.41f, "time", 1, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("Truck").GetComponent<AudioSource> ().Play ();
				// The tyres animate only for the one-second van move.
				yield return new WaitForSeconds (1);
				GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("Truck_loading").GetComponent<loaded_scene> ().show_handel ();
			}
		}
	} 
}
