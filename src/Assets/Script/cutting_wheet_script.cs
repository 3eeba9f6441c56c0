/*
 * Handles trigger contacts on a wheat stalk. A collider tagged "ari" cuts it: the standing sprite
 * and collider are hidden, a stub and a loose top piece are shown, and the top piece is tagged
 * "wheet_1" and added to the list shared through wheet_cutting_script.instance. Once that list
 * reaches 11, every piece becomes draggable, "ari" stops being draggable and moves off, and then
 * the basket moves in. A "wheet_1" piece entering the trigger is put in the basket and counted,
 * and the eleventh one calls next_button_come.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class cutting_wheet_script : MonoBehaviour {
	/// <summary>
	/// Counts only pieces that enter this component's own trigger. It is reset in Start.
	/// </summary>
	private int wheat_count;
	// Use this for initialization
	void Start () {
		wheat_count =0;
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine, so the WaitForSeconds steps below
	/// pause it without blocking the frame.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider col)
	{

		// The dust plays on every contact, whatever the tag.
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();//dust
	
		if(col.gameObject.tag=="ari"){
			GameObject.Find("Wheet_cutting").GetComponent<AudioSource>().Play();
			this.gameObject.GetComponent<SpriteRenderer>().enabled = false ;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.transform.Find("bottom").gameObject.GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.transform.Find("wheat (1)").gameObject.GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.transform.Find ("wheat (1)").gameObject.tag = "wheet_1";
			wheet_cutting_script.instance.listOfUpperWheat.Add (this.gameObject.transform.Find ("wheat (1)").gameObject);
			// The threshold is checked after each cut, because the list is shared by every stalk.
			if (wheet_cutting_script.instance.listOfUpperWheat.Count >= 11) {
				for(int i =0;i<wheet_cutting_script.instance.listOfUpperWheat.Count;i++){
					wheet_cutting_script.instance.listOfUpperWheat [i].AddComponent<Drag> ();
				}
					Destroy (GameObject.Find ("ari").GetComponent<Drag> ());
					GameObject.Find ("Wheet_cutting").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = false;
					iTween.MoveTo(GameObject.Find("ari"),iTween.Hash("x",7.54f,"y",-2.398f,"time",2,"easetype",iTween.EaseType.linear,"islocal",true));
					// Each two-second wait matches the two-second tween before it, so the basket
					// only moves after "ari" has arrived. The basket's collider is enabled only
					// once the basket is in place.
					yield return new WaitForSeconds (2);
					iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",3.86f,"y",-2.228f,"time",2,"easetype",iTween.EaseType.linear,"islocal",true));
					yield return new WaitForSeconds (2);
					GameObject.Find("basket").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("Text1").GetComponent<Text> ().enabled = true;
			}
			yield return new WaitForSeconds (1);
		}
		//upper_wheet loading
		else if(col.gameObject.tag=="wheet_1"){
			Destroy (col.gameObject.GetComponent<Drag> ());
			col.gameObject.transform.parent = GameObject.Find ("basket").transform;
			wheat_count++;
			GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particle1").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider> ().enabled=false;
			iTween.MoveTo(col.gameObject,iTween.Hash("x",0.7099f,"y",-0.19f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
			// Uses an exact match, so pieces after the eleventh do not call next_button_come
			// again.
			if(wheat_count==11){
				GameObject.Find ("Text1").GetComponent<Text> ().enabled = false;
				Debug.Log ("fuck off");
				GameObject.Find("wheet_cuttong").GetComponent<wheet_cutting_script>().next_button_come();
			}
		}
	}
}
