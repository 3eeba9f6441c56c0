/*
 * Runs a driving scene. Start shows a banner, slides an intro text in and out, resets
 * GameManager.Instance.load_count1 and drives the van in. While move_truck has set truck_start and
 * stop_truck has not cleared it, Update scrolls bg left. When bg reaches local x -38.3, Update
 * hides the handle, drives the van off, clears the flag and runs wait to show effects and the next
 * button. gotonext then leaves through LoadingScene with SceneNumber 100.
 */
using Teldetix;
using System.Collections; using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class road_script : MonoBehaviour
{
	/// <summary>
	/// Held as a field so it can be reactivated after being hidden, since GameObject.Find returns
	/// only active objects.
	/// </summary>
	public GameObject handel;

	/// <summary>
	/// Scrolling runs only while this is true; in this class it is set by move_truck and cleared by
	/// stop_truck and by Update at the end point.
	/// </summary>
	public bool truck_start;

	private IEnumerator Start()
	{
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopLeft);
        yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0f, -2.24f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0f, 4.71f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
		GameManager.Instance.load_count1 = 0;
		yield return new WaitForSeconds(1f);
		// The van reaches local (-1.19, -0.74) over 2 s with the truck sound playing, and the
		// sound and tyres stop when it arrives.
		GameObject.Find("Truck").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("van"), iTween.Hash("x", -1.19f, "y", -0.74f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2f);
        GameObject.Find("tyres").GetComponent<Animator>().enabled = false;
        GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        StartCoroutine("show_handel");
    }

    private void Update()
    {
        if (truck_start)
        {
            // At 3.42 units per second, a bg starting at local x 0 would need about 11.2 s of
            // driving to reach -38.3. stop_truck pauses the scroll wherever it is.
            if (GameObject.Find("bg").transform.localPosition.x >= -38.3f && truck_start)
            {
                GameObject.Find("bg").transform.Translate(-3.42f * Time.deltaTime, 0f, 0f);
            }
            // Because truck_start is cleared below, this end branch runs once. The handle is
            // hidden, the van drives to local x 9.93 over 3 s, and wait starts straight away
            // rather than after the move.
            if (GameObject.Find("bg").transform.localPosition.x <= -38.3f && truck_start)
            {
                handel.SetActive(false);
                iTween.MoveTo(GameObject.Find("van"), iTween.Hash(
                    "x", 9.93f, "y", -0.74f, "z", 0f, 
                    "time", 3f, 
                    "easetype", iTween.EaseType.linear, 
                    "islocal", true, 
                    "oncomplete", "nextbutton", 
                    "oncompletetarget", this.gameObject));
               
                Debug.Log("heloooooooooooooooooo");
                truck_start = false;               
                StartCoroutine("wait");
            }
        }
    } 
	
	public void show_handel()
	{
		GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
		handel.SetActive(true);
	}
		
	/// <summary>
	/// move_truck and stop_truck switch the same animators and sound, so driving can be paused and
	/// resumed any number of times before bg reaches its end.
	/// </summary>
	public void move_truck()
	{
		truck_start = true;
		GameObject.Find("Truck").GetComponent<AudioSource>().Play();
		GameObject.Find("handel").GetComponent<Animator>().enabled = true;
		GameObject.Find("Truck").GetComponent<AudioSource>().Play();
		GameObject.Find("tyres").GetComponent<Animator>().enabled = true;		
	}
	
	public void stop_truck()
	{
		truck_start = false;
		GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
		GameObject.Find("handel").GetComponent<Animator>().enabled = false;
		GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
		GameObject.Find("tyres").GetComponent<Animator>().enabled = false;		
	}
	
	public void next_button_come()
	{
		StartCoroutine("wait");
	}
	
	/// <summary>
	/// Stops the truck sound at once, then after 1 s plays the particles and slides next into view.
	/// When started from Update, this runs while the van's 3 s exit move is still under way.
	/// </summary>
	private IEnumerator wait()
	{
		GameObject.Find("Truck").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle1").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 368f, "y", -47f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	
	public void gotonext()
	{
		GameObject.Find("tyres").GetComponent<Animator>().enabled = false;
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
		// The static SceneNumber keeps this value across the load of LoadingScene.
		LoadingScene.SceneNumber = 100;
		SceneManager.LoadScene("LoadingScene");
		// LoadScene completes at the end of the frame, so this line still runs on the current
		// scene.
		base.gameObject.transform.GetChild(1).gameObject.SetActive(true);
	}	
}
