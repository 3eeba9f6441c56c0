/*
 * Reacts to objects entering this object's trigger. Every entry plays a hit effect and sound.
 * Objects tagged "packets" are taken into this object, counted in GameManager.Instance.load_count,
 * moved into place and handed on to packing_script, which starts the next step chosen by the
 * packet's name.
 */
using Teldetix;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class place_in_truck : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Declared as IEnumerator, so Unity runs it as a coroutine; the trailing 1 s wait delays
	/// nothing after it.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider col)
	{
		// The effect and sound play before the tag check, so they fire for any collider that
		// enters, not just packets.
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle1").GetComponent<AudioSource>().Play();
		if (col.gameObject.tag == "packets")
		{
            // Disabling the packet's collider stops it from entering this trigger again and being
            // counted twice.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Object.Destroy(col.gameObject.GetComponent<Drag>());
            
            // Parenting makes the islocal target (-0.3599, 0.1) below relative to this object, so
            // all three packets end at the same spot inside it.
            col.gameObject.transform.parent = gameObject.transform;
            
			GameManager.Instance.load_count ++;
			// packet1 starts packet2's cycle, packet2 starts packet3's, and packet3 ends the
			// scene. Any other packet name is still counted but triggers nothing further.
			if (col.name == "packet1")
			{				
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.3599f, "y", 0.1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("packing_scene").GetComponent<packing_script>().packet2_come();				
			}
			else if (col.name == "packet2")
			{					
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.3599f, "y", 0.1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("packing_scene").GetComponent<packing_script>().packet3_come();					
			}
			else if (col.name == "packet3")
			{					
				iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.3599f, "y", 0.1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("packing_scene").GetComponent<packing_script>().next_button_come();					
			}
               
			yield return new WaitForSeconds(1f);
		}
	}
}
