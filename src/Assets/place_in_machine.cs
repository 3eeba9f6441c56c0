/*
 * Handles objects dropped into the machine's trigger. Because it returns IEnumerator, Unity runs
 * OnTriggerEnter as a coroutine, so the waits inside it pause only this handler. A "wheet"-tagged
 * object is counted, locked in place and animated into the machine, and then the flour button is
 * enabled. An object named "bowl" is tilted to pour, plays the mixture animation and particles for
 * 4 seconds, and then returns upright before the last button is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class place_in_machine : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator OnTriggerEnter(Collider col)
    {
        // The hit particles and sound play for every object that enters, whatever its tag or name.
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1").GetComponent<AudioSource>().Play();
        // The two checks are independent ifs, so an object matching both runs both branches one
        // after the other.
        if (col.gameObject.tag == "wheet")
        {
            GameManager.Instance.load_count++;
            print(GameManager.Instance.load_count);
            // Turning off the collider stops this object from entering the trigger again and being
            // counted twice.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            // Parenting to the machine makes the local MoveTo target below relative to the
            // machine.
            col.gameObject.transform.parent = gameObject.transform;
            GameObject.Find("wheet_indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wheet_indicator2").GetComponent<SpriteRenderer>().enabled = false;
            // A sorting order of 6 draws the object above sprites with lower orders.
            col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
            iTween.MoveTo(col.gameObject, iTween.Hash("x", -0.06995f, "y", -1.31f, "z", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal",true));
            // This wait matches the 2-second tween, so the indicator and button appear once the
            // object has settled.
            yield return new WaitForSeconds(2);
            GameObject.Find("indicator (0)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("flour_machine_buttton").GetComponent<Button>().enabled = true;
        }
        if (col.gameObject.name == "bowl")
        {
            GameObject.Find("Liquid droping").GetComponent<AudioSource>().Play();
            GameObject.Find("bowl_indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("bowl_indicator2").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(col.gameObject.GetComponent<Drag>());
            iTween.MoveTo(col.gameObject, iTween.Hash("x", 1.65f, "y",1.18f, "z",0f, "time",2f, "easetype",iTween.EaseType.linear, "islocal",true));
            // Tilts the bowl to -51.951 degrees about z while it moves, so it looks like it is
            // pouring.
            iTween.RotateTo(col.gameObject, iTween.Hash("z",-51.951f, "time",2f, "easetype",iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2);
            GameObject.Find("final_mixture_particals").GetComponent<ParticleSystem>().Play();
            // The pipe grows over 4 seconds, which the 4-second wait below matches before the
            // effects stop.
            iTween.ScaleTo(GameObject.Find("mixture_animation_pipe"), iTween.Hash("x", 1f, "y", 1f, "z", 0f, "time", 4f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("mixture_animation").GetComponent<Animator>().enabled = true;
            GameObject.Find("mixture_animation_pipe").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(4);
            GameObject.Find("mixture_animation").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mixture_animation_pipe").GetComponent<Animator>().enabled = false;
            GameObject.Find("final_mixture_particals").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Liquid droping").GetComponent<AudioSource>().Stop();
            GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
            // Moves the bowl aside and turns it back to 0 degrees, both over 2 seconds.
            iTween.MoveTo(col.gameObject, iTween.Hash("x",0.71f, "y",-1.35f, "z",0f, "time",2f, "easetype",iTween.EaseType.linear, "islocal",true));
            iTween.RotateTo(col.gameObject, iTween.Hash("z",0f, "time", 2f, "easetype",iTween.EaseType.linear, "islocal",true));
            GameObject.Find("last_indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("lastbutton").GetComponent<Button>().enabled = true;
        }
    }
}
