/*
 * Plays a timed baking scene. Start runs as a coroutine: it slides the "text" banner in and back
 * out, runs the conveyor animators and sound while pan1 moves, opens the door, and only then adds
 * Drag to pan1. on_oven starts oven_working, which waits 7 seconds, swaps the raw pans for baked
 * sprites and re-enables colliders for the next step. next_button_come plays effects and slides
 * "next" into view, and gotonext loads LoadingScene with SceneNumber set to 7. Every object is
 * looked up by name with GameObject.Find, so renaming one in the scene makes its lookup return
 * null and the call on it throws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class backing_script : MonoBehaviour
{
    // Use this for initialization
    IEnumerator Start()
    {
        // Forces a 3:2 aspect ratio (1.5 = width / height) on the main camera.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.JalviNor.kAdPositionBottom);
        yield return new WaitForSeconds(1);
        // With "islocal" true, the target position is relative to the object's parent.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0, -2.24f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
        GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0, 4.71f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
        // Resets the shared counter that place_in_machine increments once for each "wheet" object
        // it accepts.
        GameManager.Instance.load_count = 0;
        yield return new WaitForSeconds(1);
        GameObject.Find("lines").GetComponent<Animator>().enabled = true;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = true;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2);
        // The 2-second tween matches the following 2-second wait, so the belt animators and sound
        // stop just as pan1 arrives.
        iTween.MoveTo(GameObject.Find("pan1"), iTween.Hash("x", 10.49f, "y", -1.36f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2);
        GameObject.Find("lines").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = false;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1);
        GameObject.Find("open-door").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("close-door").GetComponent<SpriteRenderer>().enabled = false;   
        yield return new WaitForSeconds(1);
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        // pan1 gets Drag only at the end of the sequence, so it can't be dragged while it is still
        // moving in.
        GameObject.Find("pan1").AddComponent<Drag>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void on_oven()
    {
        GameObject.Find("oven_s").GetComponent<AudioSource>().Play();
        GameObject.Find("oven_timer").GetComponent<AudioSource>().Play();
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled = false;
        // Disabling the Button blocks further clicks, so oven_working can't be started a second
        // time.
        GameObject.Find("oven_on").GetComponent<Button>().enabled = false;
        StartCoroutine("oven_working");
    }
    IEnumerator oven_working()
    {
        // The bake lasts 7 seconds, and the oven sounds play for the whole wait.
        yield return new WaitForSeconds(7);
        // Once deactivated, these pans can no longer be found by GameObject.Find.
        GameObject.Find("pan1").SetActive(false);
        GameObject.Find("pan2").SetActive(false);
        GameObject.Find("pan3").SetActive(false);
        GameObject.Find("oven_s").GetComponent<AudioSource>().Stop();
        GameObject.Find("oven_timer").GetComponent<AudioSource>().Stop();
        GameObject.Find("after_backed_pan1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("after_backed_pan2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("after_backed_pan3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("colider").GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(1);
        GameObject.Find("open-door").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("close-door").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1);
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = true;
        // The baked pan's collider turns on last, after the door opens and the indicator shows.
        GameObject.Find("after_backed_pan1").GetComponent<BoxCollider>().enabled = true;
       
    }
    public void next_button_come()
    {
        StartCoroutine("wait");
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1").GetComponent<AudioSource>().Play();
        // The "next" object slides to local (368, -47) over 1 second.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 368f, "y", -47f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    public void gotonext()
    {
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        // The static SceneNumber must be set before loading, because LoadingScene reads it to
        // choose the scene that comes next.
        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene");
    }
}
