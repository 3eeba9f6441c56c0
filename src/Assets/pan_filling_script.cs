/*
 * Runs a three-pan filling scene as a chain of timed steps. Start runs as a coroutine: it shows
 * and hides a caption, runs the conveyor while the pans slide in, then turns on three indicator
 * sprites and three buttons. Each button calls selected_button with its number, which starts
 * buttons_working to play that pan's drop-and-fill animation. The last tween of each sequence
 * calls check_count through iTween's oncomplete callback. The third completion resets the shared
 * counters and leads to the celebration in wait, whose next control calls gotonext to load the
 * loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pan_filling_script : MonoBehaviour {
    /// <summary>
    /// selected holds the button number read by buttons_working. count goes up on each press and
    /// count2 on each finished fill, and both are reset together when count2 reaches 3.
    /// </summary>
    int selected,count,count2;
    // Use this for initialization
    IEnumerator Start () {
        // Fixing the aspect at 1.5 makes the camera render at 3:2 whatever the window shape.
        Camera.main.aspect = 1.5f;
        // Timeline from scene start: the caption comes in at 1s and leaves at 4s, the belt runs
        // from 5s, the pans tween in from 7s to 9s, and at 9s the belt stops and the buttons
        // become clickable.
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0, -2.24f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
        GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0, 4.71f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
        // The counters are cleared before the buttons are enabled at the end of Start, so no press
        // can arrive before the reset.
        selected = 0; count = 0; count2 = 0;
        yield return new WaitForSeconds(1);
        GameObject.Find("lines").GetComponent<Animator>().enabled = true;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = true;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2);
        // The pans travel to local (0,0) over 2s, and the 2s wait after this keeps the belt
        // animating until they arrive.
        iTween.MoveTo(GameObject.Find("pans"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal",true));
        yield return new WaitForSeconds(2);
        GameObject.Find("lines").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = false;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Stop();
        // Indicators and buttons are switched on together here. Each pair is switched off again on
        // its own when that pan is chosen.
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_1").GetComponent<Button>().enabled = true;
        GameObject.Find("button_2").GetComponent<Button>().enabled = true;
        GameObject.Find("button_3").GetComponent<Button>().enabled = true;
    }	
	// Update is called once per frame
	void Update () {
		
	}
    public void selected_button(int button)
    {
        // StartCoroutine runs buttons_working up to its first yield during this call, so the
        // switch reads this value before another press can overwrite it.
        selected = button;
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        StartCoroutine("buttons_working");
    }
    IEnumerator buttons_working()
    {
        // Each case follows the same timeline: a 1s pause, the drop grows over 1s, the pan filling
        // scales up over 2s, then the drop shrinks to zero height over 1s. A number outside 1 to 3
        // matches no case and does nothing.
        switch(selected)
        {
            case 1:
                {
                    count++;
                    // Disabling the Button component stops further clicks on it, so each pan's
                    // sequence is started once from its button.
                    GameObject.Find("button_1").GetComponent<Button>().enabled = false;
                    GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(1);
                    iTween.ScaleTo(GameObject.Find("drop_1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                    GameObject.Find("Liquid droping").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(1);
                    iTween.ScaleTo(GameObject.Find("pan1_filling"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(2);
                    // oncomplete calls check_count on this object when the shrink ends, about 5s
                    // after the press. The lines below run at once and do not wait for the tween.
                    iTween.ScaleTo(GameObject.Find("drop_1"), iTween.Hash("x", 1f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true,"oncomplete", "check_count","oncompletetarget", gameObject));
                    GameObject.Find("pan1_filling").GetComponent<Animator>().enabled = false;
                    GameObject.Find("Liquid droping").GetComponent<AudioSource>().Stop();
                    GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
                    break;
                }
            case 2:
                {
                    count++;
                    GameObject.Find("button_2").GetComponent<Button>().enabled = false;
                    GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(1);
                    iTween.ScaleTo(GameObject.Find("drop_2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                    GameObject.Find("Liquid droping").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(1);
                    iTween.ScaleTo(GameObject.Find("pan2_filing"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(2);
                    iTween.ScaleTo(GameObject.Find("drop_2"), iTween.Hash("x", 1f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true, "oncomplete", "check_count", "oncompletetarget", gameObject));
                    GameObject.Find("pan2_filing").GetComponent<Animator>().enabled = false;
                    GameObject.Find("Liquid droping").GetComponent<AudioSource>().Stop();
                    GameObject.Find("Hit (1)").GetComponent<ParticleSystem>().Play();
                    break;
                }
            case 3:
                {
                    count++;
                    GameObject.Find("button_3").GetComponent<Button>().enabled = false;
                    GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(1);
                    iTween.ScaleTo(GameObject.Find("drop_3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal",true));
                    GameObject.Find("Liquid droping").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(1);
                    iTween.ScaleTo(GameObject.Find("pan3_filing"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                    yield return new WaitForSeconds(2);
                    iTween.ScaleTo(GameObject.Find("drop_3"), iTween.Hash("x", 1f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true, "oncomplete", "check_count", "oncompletetarget", gameObject));
                    GameObject.Find("pan3_filing").GetComponent<Animator>().enabled = false;
                    GameObject.Find("Liquid droping").GetComponent<AudioSource>().Stop();
                    GameObject.Find("Hit (2)").GetComponent<ParticleSystem>().Play();
                    break;
                }
        }
    }
    public void check_count()
    {
        // This runs once per finished pan. When count2 hits 3, both counters reset and
        // next_button_come is started by name.
        count2++;
        if (count2 == 3)
        {
            count = 0;
            count2 = 0;
            StartCoroutine("next_button_come");
        }
    }
    public void next_button_come()
    {
        // Hands off to the wait coroutine so the celebration can begin after a pause.
        StartCoroutine("wait");
    }
    IEnumerator wait()
    {
        // One second after the third pan finishes, the particle bursts and sound play and the next
        // object slides to its local position over 1s.
        yield return new WaitForSeconds(1);
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 368f, "y", -47f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    public void gotonext()
    {
        // Plays the click, then stores 5 in the static LoadingScene.SceneNumber before loading the
        // LoadingScene scene. A static field keeps its value across the scene change.
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
}
