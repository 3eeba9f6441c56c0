using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {
	public static int SceneNumber;
	// waits a moment, then loads the build index that the last scene asked for
	IEnumerator Start () {
		yield return new WaitForSeconds (1f);
		SceneManager.LoadScene (SceneNumber);
	}
}
