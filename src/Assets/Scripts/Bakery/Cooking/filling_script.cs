/*
 * Runs a timed filling scene. Start plays an intro in which a text slides in and out, the conveyor
 * animations and sound run while the pans slide into place, and then three indicators and three
 * buttons are enabled. Each selected_button call stores a choice of 1, 2 or 3 and starts
 * buttons_working. That coroutine disables the matching button and indicator, plays particles and
 * sound, and reveals that filling's sprites one at a time. After each fill it hands off to
 * check_count, and the third fill resets the counters and runs the completion effects. gotonext
 * then leaves for the loading scene.
 */
using Teldetix;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class filling_script : MonoBehaviour
{
	/// <summary>
	/// Holds the number from the latest selected_button call. buttons_working reads it once when it
	/// starts, so the value at that moment picks the filling.
	/// </summary>
	private int selected;

    private int count;

    /// <summary>
    /// Counts finished fills. check_count sets it back to 0 when it reaches 3.
    /// </summary>
    private int count2;

    /// <summary>
    /// Runs as a coroutine. The waits add up to 1 + 3 + 1 + 2 + 2 = 9 seconds, so the buttons stay
    /// disabled for at least that long.
    /// </summary>
    private IEnumerator Start()
	{
		// Forces a 1.5 (3:2) aspect ratio on the main camera, whatever the window shape.
		Camera.main.aspect = 1.5f;
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0f, -2.24f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0f, 4.71f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));

        // Resetting here makes fill counting start from zero each time the scene starts.
        selected = 0;
        count = 0;
        count2 = 0;
        yield return new WaitForSeconds(1f);

        GameObject.Find("lines").GetComponent<Animator>().enabled = true;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = true;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2f);
        // The pans tween lasts 2 seconds, matching the next wait, so the belt animations and sound
        // stop as the pans arrive.
        iTween.MoveTo(GameObject.Find("pans"), iTween.Hash("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2f);
        GameObject.Find("lines").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = false;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Stop();

        // Indicators and buttons only turn on after the pans settle, so no fill can begin during
        // the intro.
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("button_1").GetComponent<UnityEngine.UI.Button>().enabled = true;
        GameObject.Find("button_2").GetComponent<UnityEngine.UI.Button>().enabled = true;
        GameObject.Find("button_3").GetComponent<UnityEngine.UI.Button>().enabled = true;



    }

	private void Update()
	{
	}

	/// <summary>
	/// Any value other than 1, 2 or 3 passes through buttons_working without doing anything except
	/// the click sound.
	/// </summary>
	public void selected_button(int button)
	{
        selected = button;
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        StartCoroutine("buttons_working");

    }

    /// <summary>
    /// Choice 1 is handled in the outer else, and choices 2 and 3 in the inner branches. Each
    /// branch first disables its own button, so the same filling cannot start twice.
    /// </summary>
    private IEnumerator buttons_working()
    {
        if (selected != 1)
        {
            if (selected == 2)
            {
                count++;
                GameObject.Find("button_2").GetComponent<UnityEngine.UI.Button>().enabled = false;
                GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(1f);
                //filling_start
                GameObject.Find("peanuts_biscut_particals").GetComponent<ParticleSystem>().Play();
                GameObject.Find("drop1").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1f);
                // Enables "peanut (0)" through "peanut (8)", one every 0.3 seconds, so the nine
                // sprites take 2.7 seconds. A misnamed object makes Find return null and the
                // GetComponent call throw.
                for (int i = 0; i < 9; i++)
                {
                    yield return new WaitForSeconds(0.3f) ; 
                    GameObject.Find("peanut (" + i + ")").GetComponent<SpriteRenderer>().enabled = true;
                }
                yield return new WaitForSeconds(2f);
                GameObject.Find("peanuts_biscut_particals").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("drop1").GetComponent<AudioSource>().Stop();
                GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
                // Requested by name once per finished fill. That is what moves count2 toward 3.
                StartCoroutine("check_count");
            }
            else if (selected == 3)
            {
                count++;
                GameObject.Find("button_3").GetComponent<UnityEngine.UI.Button>().enabled = false;
                 GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(1f);
                //filling_start
                GameObject.Find("almond_biscut_particals").GetComponent<ParticleSystem>().Play();
                GameObject.Find("drop2").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1f);
                for (int i = 0; i < 9; i++)
                {
                    yield return new WaitForSeconds(0.3f);
                    GameObject.Find("almond (" + i + ")").GetComponent<SpriteRenderer>().enabled = true;
                }
                yield return new WaitForSeconds(2f);
                GameObject.Find("almond_biscut_particals").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("drop2").GetComponent<AudioSource>().Stop();
                GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
                StartCoroutine("check_count");
            }
        }
        else
        {
            count++;
            GameObject.Find("button_1").GetComponent<UnityEngine.UI.Button>().enabled = false;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1f);
            //filling_start
            GameObject.Find("choclate_biscut_particals").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            // Chocolate uses eleven sprites, "chocolate (0)" to "chocolate (10)", taking 3.3
            // seconds instead of 2.7.
            for (int i = 0; i < 11; i++)
            {
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("chocolate (" + i + ")").GetComponent<SpriteRenderer>().enabled = true;
            }
            yield return new WaitForSeconds(2f);
            GameObject.Find("choclate_biscut_particals").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("drop").GetComponent<AudioSource>().Stop();
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
            StartCoroutine("check_count");
        }
    }


    /// <summary>
    /// Each call adds one finished fill. The third call, after all three buttons, clears both
    /// counters and starts the completion sequence.
    /// </summary>
    public void check_count()
    {
        count2++;
        Debug.Log(count2);
        if (count2 == 3)
        {
            count = 0;
            count2 = 0;
            StartCoroutine("next_button_come");
           
        }
    }

    public void  next_button_come()
    {
        StartCoroutine("wait");
    }

    /// <summary>
    /// After a 1-second pause, this plays the effects and sound together and slides "next" to local
    /// position (368, -47) over one second.
    /// </summary>
    private IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 368f, "y", -47f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    /// <summary>
    /// SceneNumber is assigned before LoadScene, so the static value is already set when the
    /// loading scene starts.
    /// </summary>
    public void gotonext()
    {
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 10;
        SceneManager.LoadScene("LoadingScene");
    }
}
