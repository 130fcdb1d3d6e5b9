/*
 * Runs a two-slide tutorial with the banner ad hidden. EndTutorial marks the tutorial seen and
 * loads InGameScene asynchronously behind a loading screen.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {
	
	public GameObject Slide01;
	public GameObject Slide02;
	public GameObject loadingScreen;

	void Start () {
		MoPubHelper.HideBanner();
	}

	public void ShowSlide02 () {
		Slide01.gameObject.SetActive(false);

		Slide02.gameObject.SetActive(true);
	}

	public void EndTutorial () {
		GameConstants.TutorialSeen = 1;

		StartCoroutine(StartInGame());
	}

	private IEnumerator StartInGame() {
		// The load starts before the slides are hidden, so the loading screen shows while it runs.
		AsyncOperation async = Application.LoadLevelAsync("InGameScene");

		Slide01.gameObject.SetActive(false);
		Slide02.gameObject.SetActive(false);

		loadingScreen.SetActive(true);

		yield return async;
	}

	void Update () {
		
	}
}
