/*
 * Shows the main menu. Start plays the background sound and shows a banner, and enables the play,
 * rate and more buttons only after 2 s. Each button handler plays the click sound, and PlayButton
 * moves on to LoadingScene with SceneNumber 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Teldetix;

public class mainmenu : MonoBehaviour
{
	private IEnumerator Start()
	{
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Left);
        GameObject.Find("bg_sound").GetComponent<AudioSource>().Play();

        if ( !GameObject.Find("bg_sound").GetComponent<AudioSource>().isPlaying )
        {
            GameObject.Find("bg_sound").GetComponent<AudioSource>().Play();
        }
		// The Button components are enabled only after this wait, so clicks during the first 2 s
		// reach no enabled button.
		yield return new WaitForSeconds(2f);
		GameObject.Find("play").GetComponent<UnityEngine.UI.Button>().enabled = true;
		GameObject.Find("rateus").GetComponent<UnityEngine.UI.Button>().enabled = true;
		GameObject.Find("more").GetComponent<UnityEngine.UI.Button>().enabled = true;
	}

	private void Update()
	{
	}

	public void PlayButton()
	{
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
		StartCoroutine("go_next");
	}

	private IEnumerator go_next()
	{
		// The 0.5 s delay gives the click sound time to play before the scene is replaced.
		yield return new WaitForSeconds(0.5f);
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene("LoadingScene");
	}

	public void RateUs()
	{
		// This and MoreGames both open an external page via Application.OpenURL and then play the
		// click sound.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.galtebex.cookies.factory.girls.games");
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
	}

	public void MoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=galtebex");
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
	}
}
