/*
 * Runs the packing scene as a fixed, timed sequence. Start slides an intro text in and out, then
 * moves packet1 along the conveyor and lowers and raises the machine. It then shows packet_1 in
 * place of packet1's sprite, and finally enables packet1's collider and the indicator. After that
 * the scene waits for place_in_truck: it calls packet2_come and then packet3_come to repeat the
 * same cycle for the next packet, and finally next_button_come to drive the van off and reveal the
 * next button. Every object is looked up by name with GameObject.Find, so a renamed or inactive
 * scene object makes these calls throw null references.
 */
using Teldetix;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class packing_script : MonoBehaviour
{
    private IEnumerator Start()
    {
        // Forces a 3:2 view, with width 1.5 times height, whatever the device screen.
        Camera.main.aspect = 1.5f;
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0f, -2.24f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
        GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
        // The text moves in over 1 s and stays until this 3 s wait ends, then moves out over 1 s.
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position", new Vector3(0f, 4.71f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
		// Resets the shared counter that place_in_truck increments once per packet, so this scene
		// counts from zero.
		GameManager.Instance.load_count = 0;
        yield return new WaitForSeconds(1f);
        // The conveyor animators and sound run only for the 2 s that packet1 takes to reach local
        // x 6.73, then all three are switched off together.
        GameObject.Find("lines").GetComponent<Animator>().enabled = true;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = true;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("packet1"), iTween.Hash("x", 6.73f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2f);
        GameObject.Find("lines").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheels").GetComponent<Animator>().enabled = false;
        GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Stop();
        //===============================packing_machine_working
        GameObject.Find("packing machine").GetComponent<AudioSource>().Play();
        // The machine lowers to local y 1.77 over 2 s, so the 3.5 s wait leaves it 1.5 s at the
        // bottom before the packed sprite appears.
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.98f, "y", 1.77f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(3.5f);
        // Packing is shown by swapping sprites. packet_1 becomes visible and packet1's own sprite
        // is hidden, but packet1 stays the object that carries the collider.
        GameObject.Find("packet_1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("packet1").GetComponent<SpriteRenderer>().enabled = false;
        // Start and both packet coroutines use these same machine coordinates, so changing the
        // machine's travel means editing all three.
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.98f, "y", 3.35f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2f);
        GameObject.Find("packing machine").GetComponent<AudioSource>().Stop();
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        // The collider comes on only once packing finishes, so the packet cannot reach
        // place_in_truck's trigger before this point.
        GameObject.Find("packet1").GetComponent<BoxCollider>().enabled = true;
        //===============================packing_machine_working
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
    }

	private void Update()
	{
	}

	/// <summary>
	/// Called by place_in_truck after packet1 is placed. It hides the indicator, restarts the
	/// conveyor here rather than in the coroutine, and then runs packet2_working.
	/// </summary>
	public void packet2_come()
	{
		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("lines").GetComponent<Animator>().enabled = true;
		GameObject.Find("wheels").GetComponent<Animator>().enabled = true;
		GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Play();
		// Started by name as a string, so renaming packet2_working breaks this call only at
		// runtime.
		StartCoroutine("packet2_working");
	}

	/// <summary>
	/// Same cycle as the second half of Start, applied to packet2 and packet_2. It spends 2 s on
	/// the conveyor, 3.5 s with the machine going down and dwelling, and 2 s with it rising, for
	/// 7.5 s in all before the collider and indicator come back on.
	/// </summary>
	private IEnumerator packet2_working()
	{
		iTween.MoveTo(GameObject.Find("packet2"), iTween.Hash("x", 6.73f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(2f);
		GameObject.Find("lines").GetComponent<Animator>().enabled = false;
		GameObject.Find("wheels").GetComponent<Animator>().enabled = false;
		GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Stop();
		//===============================packing_machine_working
		GameObject.Find("packing machine").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.98f, "y", 1.77f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("packet_2").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("packet2").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.98f, "y", 3.35f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(2f);
		GameObject.Find("packing machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("packet2").GetComponent<BoxCollider>().enabled = true;
        //===============================packing_machine_working

        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
    }




    /// <summary>
    /// Called by place_in_truck after packet2 is placed; it mirrors packet2_come for packet3.
    /// </summary>
    public void packet3_come()
	{
		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("lines").GetComponent<Animator>().enabled = true;
		GameObject.Find("wheels").GetComponent<Animator>().enabled = true;
		GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Play();
		StartCoroutine("packet3_working");
	}

	/// <summary>
	/// Identical timing to packet2_working; only the packet names differ, so the two must be kept
	/// in step.
	/// </summary>
	private IEnumerator packet3_working()
	{
		iTween.MoveTo(GameObject.Find("packet3"), iTween.Hash("x", 6.73f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(2f);
		GameObject.Find("lines").GetComponent<Animator>().enabled = false;
		GameObject.Find("wheels").GetComponent<Animator>().enabled = false;
		GameObject.Find("conveyor_belt").GetComponent<AudioSource>().Stop();
		//===============================packing_machine_working
		GameObject.Find("packing machine").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.98f, "y", 1.77f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("packet_3").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("packet3").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -2.98f, "y", 3.35f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(2f);
		GameObject.Find("packing machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("packet3").GetComponent<BoxCollider>().enabled = true;
		//===============================packing_machine_working

		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
	}






    /// <summary>
    /// Called by place_in_truck once packet3 is placed, which ends the packing cycle.
    /// </summary>
    public void next_button_come()
    {
        StartCoroutine("wait");
    }

    /// <summary>
    /// Waits 1 s, then runs the tyre animation and van sound for 2 s before the van moves. It then
    /// drives the van to local x 9.32 over 2 s, and only after that plays the particle effects and
    /// slides next into view.
    /// </summary>
    private IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("tyres").GetComponent<Animator>().enabled = true;
       
        GameObject.Find("van sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("van"), iTween.Hash("x", 9.32f, "y", -0.22f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
       
        yield return new WaitForSeconds(2f);
        GameObject.Find("van sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1").GetComponent<AudioSource>().Play();
        // The tyres stop when the van arrives, matching their start at the top of this coroutine.
        GameObject.Find("tyres").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 368f, "y", -47f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    public void gotonext()
    {
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        // SceneNumber is static, so the value set here survives loading LoadingScene.
        LoadingScene.SceneNumber = 11;
        SceneManager.LoadScene("LoadingScene");
    }

   

  
}
