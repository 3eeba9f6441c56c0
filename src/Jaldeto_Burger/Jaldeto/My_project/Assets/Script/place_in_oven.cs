/*
 * A trigger coroutine that loads pans into the oven and later sends baked pans along the conveyor.
 * Every entry plays a hit effect and sound. An object tagged "pans" loses its Drag and collider,
 * is placed and shrunk, and then the next pan is conveyed in and made draggable. After the third
 * pan, the door closes and the oven button is enabled. An object tagged "baked_pan" with an
 * "after_backed_pan" name is conveyed out and enables the next baked pan's collider; the last one
 * calls backing_script. These steps chain pan1→pan2→pan3, so the next object only becomes usable
 * after the previous sequence ends.
 */
using UnityEngine;
using System.Collections;


public class place_in_oven : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, and each entry starts its own
	/// run.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col)
	{
		
		// This plays before any tag check, so every collider entering the trigger triggers it.
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		if(col.gameObject.tag=="pans")
		{
			GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled=false;
			// This is the same GameManager counter that hang_on_needal increments; it goes up once
			// per matching tag, before the name is checked.
			GameManager.Instance.load_count ++;
			// Removing Drag and disabling the BoxCollider stops the pan from being dragged again
			// or re-entering this trigger while it is animated.
			Destroy (col.gameObject.GetComponent<Drag> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled=false;
			if(col.gameObject.name=="pan1")
			{
		
					// The pans stack at x 13.83 with y -0.011, -0.632 and -1.223 for pan1, pan2
					// and pan3, about 0.61 apart.
					iTween.MoveTo (col.gameObject, iTween.Hash ("x", 13.83f, "y",-0.011f, "z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.0f);
					// The uniform scale of 0.3752744 takes 0.5 s, but the wait is 1 s, giving a
					// 0.5 s pause before the conveyor starts.
					iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 0.3752744f, "y", 0.3752744f, "z",0.3752744f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
					yield return new WaitForSeconds (1.0f);
					// The next pan slides to x 10.49 over 2 s, and the 2 s wait stops the belt as
					// it arrives.
					iTween.MoveTo (GameObject.Find ("pan2"), iTween.Hash ("x", 10.49f, "y", -1.36f,"time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (2.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
					yield return new WaitForSeconds (1.0f);
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=true;
					// pan2 becomes draggable only about 1 + 1 + 1 + 2 + 1 = 6 s after pan1 enters.
					// The pan2 branch passes the same hand-off on to pan3.
					GameObject.Find ("pan2").AddComponent<Drag>();
				
			}
			else if(col.gameObject.name=="pan2")
			{
		
					iTween.MoveTo (col.gameObject, iTween.Hash ("x", 13.83f, "y",-0.632f, "z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.0f);
					iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 0.3752744f, "y", 0.3752744f, "z", 0.3752744f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
					yield return new WaitForSeconds (1.0f);
					iTween.MoveTo (GameObject.Find ("pan3"), iTween.Hash ("x", 10.49f, "y", -1.36f,"time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (2.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
					yield return new WaitForSeconds (1.0f);
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=true;
					GameObject.Find ("pan3").AddComponent<Drag>();
				
			}
			else if(col.gameObject.name=="pan3")
			{
				
					iTween.MoveTo (col.gameObject, iTween.Hash ("x", 13.83f, "y",-1.223f, "z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.0f);
					iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 0.3752744f, "y", 0.3752744f, "z",0.3752744f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.0f);
					// Sorting order 31 draws the closed door above the placed pans. The open and
					// closed door sprites are then swapped.
					GameObject.Find ("close-door").GetComponent<SpriteRenderer> ().sortingOrder=31;
					GameObject.Find ("open-door").GetComponent<SpriteRenderer> ().enabled=false;
					GameObject.Find ("close-door").GetComponent<SpriteRenderer> ().enabled=true;
					yield return new WaitForSeconds (1.0f);
					GameObject.Find ("indicator2").GetComponent<SpriteRenderer>().enabled=true;
					yield return new WaitForSeconds (1.0f);
					GameObject.Find ("oven_on").GetComponent<UnityEngine.UI.Button>().enabled=true;
					// The BoxCollider on "grill" is turned off once the last pan is in, after the
					// "oven_on" button is enabled.
					GameObject.Find ("grill").GetComponent<BoxCollider>().enabled=false;
				
			
			}
			// This 1 s wait also runs for "pans" objects with unmatched names and has no further
			// effect.
			yield return new WaitForSeconds (1.0f);
		}
		
		else if(col.gameObject.tag=="baked_pan")
		{
			// For baked pans, indicator1 and indicator3 are hidden. Only indicator1 is shown
			// again, and only after the first two baked pans.
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("indicator3").GetComponent<SpriteRenderer> ().enabled=false;
			GameManager.Instance.load_count ++;
			Destroy (col.gameObject.GetComponent<Drag> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled=false;
			if(col.gameObject.name=="after_backed_pan1")
			{
				
				// Each baked pan first moves to x 2.816 in 1 s. The conveyor then carries it to x
				// 8.73 in 2 s, and the belt stops when it arrives.
				iTween.MoveTo (col.gameObject, iTween.Hash ("x",2.816f, "y",-1.36f, "z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1.0f);
				GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
				GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
				GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", 8.73f, "y",-1.36f, "z", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (2.0f);
				GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
				GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
				GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled=true;
				// Enabling the next baked pan's collider is what lets it enter this trigger. Until
				// then, that pan cannot start its own sequence.
				GameObject.Find ("after_backed_pan2").GetComponent<BoxCollider> ().enabled=true;
				
			}
			else if(col.gameObject.name=="after_backed_pan2")
			{
				
				iTween.MoveTo (col.gameObject, iTween.Hash ("x",2.816f, "y",-1.36f, "z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1.0f);
				GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
				GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
				GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", 8.73f, "y",-1.36f, "z", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (2.0f);
				GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
				GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
				GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled=true;
				GameObject.Find ("after_backed_pan3").GetComponent<BoxCollider> ().enabled=true;
				
			}
			else if(col.gameObject.name=="after_backed_pan3")
			{
				
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", 2.816f, "y",-1.36f, "z", 0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1.0f);
				GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
				GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
				GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (col.gameObject, iTween.Hash ("x", 8.73f, "y",-1.36f, "z", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (2.0f);
				GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
				GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
				GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
                // The last baked pan hands control to backing_script.next_button_come instead of
                // re-showing indicator1.
                GameObject.Find("backing_scene").GetComponent<backing_script>().next_button_come();
			}
			yield return new WaitForSeconds (1.0f);
		}
	}
}
