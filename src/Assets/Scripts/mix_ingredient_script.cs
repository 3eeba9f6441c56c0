/*
 * Runs a timed, one-step-at-a-time ingredient sequence in which each step switches on the button
 * or collider for the next one. Start plays an intro and unlocks the first wheat piece.
 * flour_machine_on bumps grind_count, and machine_working plays the matching grind; the second
 * grind unlocks the first ingredient button. Later presses go through selected_Button, which
 * stores the step in selected and runs buttons_working; each case locks its own button, plays its
 * effects, scrolls the scene with iTween and unlocks the next button. Step 8 makes the bowl
 * draggable, step 9 leads to wait, and gotonext leaves for the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mix_ingredient_script : MonoBehaviour {
	/// <summary>
	/// Read at indexes 1 through 8, so the Inspector must fill at least nine slots. Slot 0 is not
	/// read here, because the first indicator is looked up by the name "indicator (0)". Each slot's
	/// SpriteRenderer is shown when its step becomes available and hidden when that step's button
	/// is pressed.
	/// </summary>
	public GameObject[] indicator;
	/// <summary>
	/// Number of calls to flour_machine_on. machine_working acts only when it equals 1 or 2, and
	/// Start resets it to 0 after the intro.
	/// </summary>
	int grind_count;
	/// <summary>
	/// Step number last passed to selected_Button. StartCoroutine runs buttons_working up to its
	/// first yield at once, so the switch reads this value immediately. A later press changes only
	/// the next run, not one already in progress.
	/// </summary>
	int selected;
	// Use this for initialization
	IEnumerator Start () {
		// Sets the main camera's width-to-height ratio to 1.5 (3:2) whatever the screen's shape.
		Camera.main.aspect = 1.5f;
		// Called before the first wait, so it runs on the scene's first frame.
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopCenter);
		yield return new WaitForSeconds(1f);	
		// MoveTo returns at once, so the sound below starts together with the 1 s slide rather
		// than after it.
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position",new Vector3(0f,-2.24f,0f),"time", 1f, "islocal", true, "easetype", "linear"));
		GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("Position",new Vector3(0f,4.71f,0f),"time", 1f, "islocal", true, "easetype", "linear"));
		// This is the only write to GameManager state in this class.
		GameManager.Instance.load_count1 = 0;
		yield return new WaitForSeconds(1f);	
		// Set before the wheat collider is enabled at the end of Start.
		grind_count = 0;
		// The basket's 2 s move matches the 2 s wait below, so the wheat is unlocked just as the
		// basket stops.
		iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x",-3.78f, "y",2.1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(2f);	
		GameObject.Find ("wheet_indicator").GetComponent<SpriteRenderer>().enabled = true;
		// wheat_1 cannot receive raycast or mouse hits until its BoxCollider is enabled here.
		GameObject.Find ("wheat_1").GetComponent<BoxCollider>().enabled = true;
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Entry point for the grinder button. The button component is disabled at once, so further
	/// clicks on it do not reach this method while the grind runs.
	/// </summary>
	public void flour_machine_on()
	{
		// Incremented before the coroutine starts, because machine_working checks the value right
		// away: the first call gives 1, the second gives 2.
		grind_count = grind_count+1;
		GameObject.Find ("Clik_1").GetComponent<AudioSource>().Play();
		GameObject.Find ("Flour_machine").GetComponent<AudioSource>().Play();
		GameObject.Find ("indicator (0)").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("flour_machine_buttton").GetComponent<Button>().enabled = false;
		// The "gringer" animator runs for the whole grind, and machine_working turns it off at the
		// end of either branch.
		GameObject.Find ("gringer").GetComponent<Animator>().enabled = true;

		StartCoroutine(machine_working ());
	
	}


	/// <summary>
	/// Both branches take 2.5 s. The wheat piece slides to local (0.12, -1.31) over 2 s, and from
	/// 0.5 s its x scale shrinks to 0 over 2 s, so the effects stop at 2.5 s. Branch 1 then unlocks
	/// wheat_2; branch 2 unlocks indicator[1] and flour_machine_buttton2. Any other count matches
	/// neither branch, and the coroutine ends without touching anything.
	/// </summary>
	IEnumerator machine_working()
	{
		if(grind_count == 1) {
			GameObject.Find ("wheet_partical").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("wheat_powder").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("wheat_powder").GetComponent<Animator>().enabled = true;
			iTween.MoveTo(GameObject.Find("wheat_1"), iTween.Hash("x",0.12f, "y", -1.31f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(0.5f);	
			// Only x is scaled, so the piece narrows to nothing while its height stays the same.
			iTween.ScaleTo(GameObject.Find("wheat_1"), iTween.Hash("x",0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("wheet_partical").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("wheat_powder").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("wheat_powder").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheet_indicator").GetComponent<SpriteRenderer>().enabled = true;
			// wheat_2's collider becomes hittable only here, after the first grind ends.
			GameObject.Find ("wheat_2").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("gringer").GetComponent<Animator>().enabled = false;
			GameObject.Find ("Flour_machine").GetComponent<AudioSource>().Stop();
			// The same Hit burst closes both grinds and steps 1 to 8 below.
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
		}
		if(grind_count == 2) {
			GameObject.Find ("wheet_partical").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("wheet_partical").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("wheat_powder").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("wheat_powder").GetComponent<Animator>().enabled = true;
			// Same timings as the first grind, with wheat_2 in place of wheat_1.
			iTween.MoveTo(GameObject.Find("wheat_2"), iTween.Hash("x",0.12f, "y", -1.31f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(0.5f);	
			iTween.ScaleTo(GameObject.Find("wheat_2"), iTween.Hash("x",0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("wheet_partical").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("wheat_powder").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("wheat_powder").GetComponent<Animator>().enabled = false;
			indicator [1].GetComponent<SpriteRenderer>().enabled = true;
			// Case 1 of buttons_working disables this same button again, so it forms the hand-off
			// from grinding to the ingredient steps.
			GameObject.Find ("flour_machine_buttton2").GetComponent<Button>().enabled = true;
			GameObject.Find ("gringer").GetComponent<Animator>().enabled = false;
			GameObject.Find ("Flour_machine").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
		}
	}
	/// <summary>
	/// Public entry for every ingredient button; the number passed chooses the case in
	/// buttons_working. The order of steps comes from the buttons, since each case enables only the
	/// next step's button.
	/// </summary>
	public void selected_Button(int button)
	{
		selected=button;
		GameObject.Find ("Clik_1").GetComponent<AudioSource>().Play();
		StartCoroutine(buttons_working());
	}

	/// <summary>
	/// Cases 1 to 7 share one pattern. Each hides its indicator and disables its button, then plays
	/// the ingredient effect. The conveyor (lines and wheels animators plus belt sound) then runs
	/// for 2 s while bg, bowl and buttons slide. Finally the next indicator and button are enabled.
	/// Values outside 1 to 9 match no case, and the coroutine ends with no change.
	/// </summary>
	IEnumerator buttons_working()
	{
		switch(selected)
		{
		// Step 1 timing: 1 s of particles, then a 2 s flour scale, then a 2 s conveyor run. The
		// step-2 button therefore opens 5 s after the press.
		case 1:
			indicator [1].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("flour_machine_buttton2").GetComponent<Button>().enabled = false;
			GameObject.Find ("Flour_droping").GetComponent<AudioSource>().Play();
			GameObject.Find ("flour_particals").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(1f);
			// Grows 1-flour's local y scale to 1 over 2 s, starting from whatever scale the scene
			// gives it.
			iTween.ScaleTo(GameObject.Find("1-flour"), iTween.Hash("y",1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("flour_particals").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Flour_droping").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			// bg, bowl and buttons move together over 2 s. In every step the buttons' x is 100
			// times bg's x (-2.51 gives -251 here, -19.18 gives -1918 in steps 7 and 8), and
			// keeping that ratio keeps the two in step.
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-2.51f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",2.62f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-251f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [2].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("baking_button").GetComponent<Button>().enabled = true;
			break;
		case 2:
			// Same shape as step 1, with baking powder and its own particle system.
			indicator [2].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("baking_button").GetComponent<Button>().enabled = false;
			GameObject.Find ("baking_particals").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Flour_droping").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo(GameObject.Find("2-baking-powder"), iTween.Hash("y",1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("baking_particals").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Flour_droping").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-7.61f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",-0.22f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-761f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [3].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("sugar_button").GetComponent<Button>().enabled = true;
			break;
		case 3:
			indicator [3].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("sugar_button").GetComponent<Button>().enabled = false;
			GameObject.Find ("sugar_particals").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("drop").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			// Seven sprites, "3-sugar (0)" to "3-sugar (6)", appear 0.3 s apart, which takes 2.1
			// s. Adding the first 1 s wait and the 2 s after the loop, the conveyor starts 5.1 s
			// after the press.
			for(int i=0;i<7;i++)
			{
				yield return new WaitForSeconds(.3f);
				GameObject.Find("3-sugar ("+i+")").GetComponent<SpriteRenderer>().enabled=true;
			}
			yield return new WaitForSeconds(2f);
			GameObject.Find ("sugar_particals").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("drop").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			// Steps 2 and 3 both scroll bg to -7.61, so in step 3 only the bowl moves (to x 2.5)
			// while the background stays put. Steps 4 to 6 share -13.18 the same way.
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-7.61f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",2.5f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-761f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [4].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("egg_button").GetComponent<Button>().enabled = true;
			break;
		// Step 4 uses sprite swaps and physics instead of a particle system.
		case 4:
			indicator [4].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("egg_button").GetComponent<Button>().enabled = false;
			GameObject.Find ("egg").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("side-1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("side-2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("egg (1)").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find ("egg (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("4-egg").GetComponent<SpriteRenderer>().enabled = true;
			// Adding a Rigidbody lets gravity pull the two sides down for 1 s. Destroying the
			// components afterwards leaves them where they have fallen; Destroy removes a
			// component at the end of the frame, not immediately.
			GameObject.Find ("side-1").AddComponent<Rigidbody>();
			GameObject.Find ("side-2").AddComponent<Rigidbody>();
			GameObject.Find ("Egg drop").GetComponent<AudioSource>().Play();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(1f);
			Destroy(GameObject.Find ("side-1").GetComponent<Rigidbody>());
			Destroy(GameObject.Find ("side-2").GetComponent<Rigidbody>());
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-13.18f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",-0.61f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-1318f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [5].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("vanilla_button").GetComponent<Button>().enabled = true;
			break;
		case 5:
			indicator [5].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("vanilla_button").GetComponent<Button>().enabled = false;
			// vaanila_drop's sprite and animator are switched on together here and off together
			// after the 2 s scale.
			GameObject.Find ("vaanila_drop").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("vaanila_drop").GetComponent<Animator>().enabled=true;
			GameObject.Find ("Liquid droping").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo(GameObject.Find("5-vanila_essence"), iTween.Hash("y",1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			// In steps 5 to 7 the conveyor starts before the pouring effects are stopped. No yield
			// separates the two, so both happen in the same frame.
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			GameObject.Find ("vaanila_drop").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("vaanila_drop").GetComponent<Animator>().enabled=false;
			GameObject.Find ("Liquid droping").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("5-vanila_essence").GetComponent<Animator>().enabled=false;
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-13.18f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",1.23f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-1318f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [6].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("coco_button").GetComponent<Button>().enabled = true;
			break;
		case 6:
			indicator [6].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("coco_button").GetComponent<Button>().enabled = false;
			GameObject.Find ("coc0_particals").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Flour_droping").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo(GameObject.Find("6-cocoa-powder"), iTween.Hash("y",1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			GameObject.Find ("coc0_particals").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Flour_droping").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-13.18f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",3.39f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-1318f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [7].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("milk_button").GetComponent<Button>().enabled = true;

			break;
		case 7:
			indicator [7].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("milk_button").GetComponent<Button>().enabled = false;
			GameObject.Find ("milk_particals").GetComponent<ParticleSystem>().Play();	
			GameObject.Find ("Liquid droping").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1f);	
			iTween.ScaleTo(GameObject.Find("bowl_milk"), iTween.Hash("y",1f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = true;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = true;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Play();
			GameObject.Find ("bowl_milk").GetComponent<Animator>().enabled = false;	
			GameObject.Find ("milk_particals").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Liquid droping").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-19.18f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",-0.16f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-1918f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find ("conveyor_belt").GetComponent<AudioSource>().Stop();
			indicator [8].GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("mixer_button").GetComponent<Button>().enabled = true;
			break;
		case 8:
			indicator [8].GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("mixer_button").GetComponent<Button>().enabled = false;
			// After 1 s the blender drops to local y -1.2 and the mixer button to 16.2 over 2 s.
			// The mixture animation then runs for 4 s before both return to -0.11 and 136.3.
			yield return new WaitForSeconds(1f);
			GameObject.Find ("bland").GetComponent<Animator>().enabled = true;
			GameObject.Find ("Mixture machine").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("blander"), iTween.Hash("y",-1.2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("mixer_button"), iTween.Hash("y",16.2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("mixture_animation").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("mixture_animation").GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(4f);
			iTween.MoveTo(GameObject.Find("blander"), iTween.Hash("y",-0.11f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("mixer_button"), iTween.Hash("y",136.3f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("mixture_animation").GetComponent<Animator>().enabled = false;
			GameObject.Find ("bland").GetComponent<Animator>().enabled = false;
			GameObject.Find ("Mixture machine").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Hit").GetComponent<ParticleSystem>().Play();

			// Hides the separate ingredient sprites once mixing ends, leaving the mixture
			// animation in the bowl.
			GameObject.Find ("1-flour").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("2-baking-powder").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("4-egg").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("5-vanila_essence").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("6-cocoa-powder").GetComponent<SpriteRenderer>().enabled = false;
			// Within one sorting layer a higher sortingOrder draws on top. With 30, 31 and 32, the
			// front layer covers the mixture, which covers the bowl.
			GameObject.Find ("bowl").GetComponent<SpriteRenderer>().sortingOrder = 30;
			GameObject.Find ("mixture_animation").GetComponent<SpriteRenderer>().sortingOrder = 31;
			GameObject.Find ("front layer").GetComponent<SpriteRenderer>().sortingOrder = 32;
			// These targets equal where step 7 left bg, bowl and buttons, so this tween holds them
			// in place.
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-19.18f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x",-0.16f, "y", -1.23f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo(GameObject.Find("buttons"), iTween.Hash("x",-1918f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("lines").GetComponent<Animator>().enabled = false;
			GameObject.Find ("wheels").GetComponent<Animator>().enabled = false;
			GameObject.Find("bowl_indicator").GetComponent<SpriteRenderer>().enabled=true;
			// Drag is added at runtime, so the bowl becomes draggable only from this point on.
			GameObject.Find("bowl").AddComponent<Drag>();
			break;
	
		// Step 9 uses its own last_indicator and lastbutton rather than the indicator array. The
		// pipe scales to (1, 0, 0) over 4 s while its animator runs, and the coroutine waits out
		// those 4 s before the next call.
		case 9:
			GameObject.Find("last_indicator").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("lastbutton").GetComponent<Button> ().enabled = false;
			iTween.ScaleTo(GameObject.Find("mixture_animation_pipe"), iTween.Hash("x",1f,"y",0f, "z",0f,"time", 4f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("mixture_animation_pipe").GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(4f);
			StartCoroutine("next_button_come");
			break;
		}
	}
	/// <summary>
	/// Starts wait and returns at once; its effects follow 1 s later.
	/// </summary>
	public void next_button_come()
	{
		StartCoroutine (wait ());
	}

	/// <summary>
	/// After 1 s, plays the three particle systems and their sound together, then slides "next" to
	/// local (368, -47, 0) over 1 s.
	/// </summary>
	IEnumerator wait()
	{

		yield return new WaitForSeconds(1f);	
		GameObject.Find ("Spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",368f,"y",-47f, "z",0f,"time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}

	/// <summary>
	/// The click plays, and then LoadingScene.SceneNumber is set before LoadScene runs. Being
	/// static, SceneNumber keeps its value through the scene change.
	/// </summary>
	public void gotonext()
	{
		GameObject.Find ("Clik_1").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber=4;
		SceneManager.LoadScene("LoadingScene");
	
	}
}
