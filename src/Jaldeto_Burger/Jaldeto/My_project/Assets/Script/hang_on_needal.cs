/*
 * Plays a hit effect and sound whenever a collider enters this trigger. For objects tagged
 * "baked_pan" it then runs a timed pick-and-convey sequence as a coroutine: the named filling is
 * attached to "needle", "picking-machine" rises, and the conveyor animators and sound start while
 * the current pan slides away. The machine then lowers, the filling is moved under
 * "picking_scene", and the next pan slides in. Each filling name has its own branch, and the third
 * one hands control to picking_script instead of re-arming the buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class hang_on_needal : MonoBehaviour {
	/// <summary>
	/// Activated again at the end of the pan1_filling and pan2_filling branches only; the
	/// pan3_filling branch leaves it alone.
	/// </summary>
	public GameObject on_button;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator. A second trigger entry starts
	/// a separate, overlapping run, since nothing here blocks re-entry.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col)
	{

		// This runs before the tag check, so any collider entering the trigger gets the hit effect
		// and sound, even an untagged one.
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		if(col.gameObject.tag=="baked_pan")
		{
			// Both indicators are hidden while the sequence runs. Only "indicator" is re-enabled
			// later, and only in the first two branches.
			GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled=false;
			// This shared counter goes up once per "baked_pan" entry before the name is checked,
			// so it also counts objects with unmatched names.
			GameManager.Instance.load_count ++;
			if(col.gameObject.name=="pan1_filling")
			{
					Debug.Log("kuta q ni cahal raha hy ");
					yield return new WaitForSeconds(1.5f);
					// Parenting to "needle" makes the filling follow that transform from here
					// until it is re-parented to "picking_scene".
					GameObject.Find("pan1_filling").transform.parent = GameObject.Find("needle").transform;
					// With "islocal" true, iTween targets local coordinates: the machine goes to y
					// 3.86 in 1 s. The omitted z axis keeps its current value.
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 3.86f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.RotateTo(GameObject.Find("pan1_filling"), iTween.Hash("x", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					// The conveyor animators and sound run while pan1 slides to x 21.42 over 3 s.
					GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
					iTween.MoveTo(GameObject.Find("pan1"), iTween.Hash("x", 21.42f, "y", -1.36f, "time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					// This 1.5 s wait is shorter than pan1's 3 s tween, so the machine starts
					// lowering while pan1 is still moving.
					yield return new WaitForSeconds(1.5f);
				
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 1.55f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					// Waiting 1.1 s after the machine's 1 s move lets it arrive before the filling
					// is detached.
					yield return new WaitForSeconds(1.1f);
					// After re-parenting, the local target (7.6, -1.668) on the next lines is
					// measured relative to "picking_scene".
					GameObject.Find("pan1_filling").transform.parent = GameObject.Find("picking_scene").transform;
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 3.13f, "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(GameObject.Find("pan1_filling"), iTween.Hash("x", 7.6f, "y", -1.668f, "time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
					// Timeline of this branch: 1.5 + 1.5 + 1.1 + 2 + 3 = 9.1 s from contact until
					// the conveyor stops.
					yield return new WaitForSeconds (2.0f);
					iTween.MoveTo (GameObject.Find ("pan2"), iTween.Hash ("x", 12.33f, "y", -1.36f,"time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					// The wait matches pan2's 3 s tween, so the belt stops only once the pan has
					// arrived at x 12.33.
					yield return new WaitForSeconds (3.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=true;
					on_button.SetActive(true);
					// Turning the Button component back on, together with on_button, re-enables
					// the machine control for the next pan.
					GameObject.Find ("machine_on").GetComponent<Button>().enabled=true;
				

			}
			else if(col.gameObject.name=="pan2_filling")
			{
					Debug.Log("kuta q ni cahal raha hy ");
					yield return new WaitForSeconds(1.5f);
					GameObject.Find("pan2_filling").transform.parent = GameObject.Find("needle").transform;
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 3.86f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					// Unlike the other branches, there is no RotateTo here. Instead this hides
					// pan2_filling's sprite and shows the sprite on a separate object named
					// "pan2_filing".
					GameObject.Find("pan2_filling").GetComponent<SpriteRenderer>().enabled=false;
					GameObject.Find("pan2_filing").GetComponent<SpriteRenderer>().enabled=true;
					GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
					iTween.MoveTo(GameObject.Find("pan2"), iTween.Hash("x", 21.42f, "y", -1.36f, "time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1.5f);
				
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 1.55f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1.1f);
					GameObject.Find("pan2_filling").transform.parent = GameObject.Find("picking_scene").transform;
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 3.13f, "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(GameObject.Find("pan2_filling"), iTween.Hash("x", 7.6f, "y", -1.668f, "time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
					yield return new WaitForSeconds (2.0f);
					iTween.MoveTo (GameObject.Find ("pan3"), iTween.Hash ("x", 12.33f, "y", -1.36f,"time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (3.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled=true;
					on_button.SetActive(true);
					GameObject.Find ("machine_on").GetComponent<Button>().enabled=true;
				
			}
				
			else if(col.gameObject.name=="pan3_filling")
			{
                    // There is no next pan in this branch, so after the effect it waits 3 s and
                    // stops the conveyor: 1.5 + 1.5 + 1.1 + 3 = 7.1 s in all.
                    Debug.Log("kuta q ni cahal raha hy ");
					yield return new WaitForSeconds(1.5f);
					GameObject.Find("pan3_filling").transform.parent = GameObject.Find("needle").transform;
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 3.86f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.RotateTo(GameObject.Find("pan3_filling"), iTween.Hash("x", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("lines").GetComponent<Animator>().enabled=true;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=true;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Play ();
					iTween.MoveTo(GameObject.Find("pan3"), iTween.Hash("x", 21.42f, "y", -1.36f, "time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1.5f);
				
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 1.55f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1.1f);
					GameObject.Find("pan3_filling").transform.parent = GameObject.Find("picking_scene").transform;
					iTween.MoveTo(GameObject.Find("picking-machine"), iTween.Hash("x", -1.45f, "y", 3.13f, "time", 2.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(GameObject.Find("pan3_filling"), iTween.Hash("x", 7.6f, "y", -1.668f, "time", 3.0f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
					yield return new WaitForSeconds (3.0f);
					GameObject.Find ("lines").GetComponent<Animator>().enabled=false;
					GameObject.Find ("wheels").GetComponent<Animator>().enabled=false;
					GameObject.Find ("conveyor_belt").GetComponent<AudioSource> ().Stop ();
					// Instead of restoring the indicator and buttons, this branch calls
					// next_button_come on picking_script.
					GameObject.Find("picking_scene").GetComponent<picking_script>().next_button_come();
				
			}

		}

	}
}
