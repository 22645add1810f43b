using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class guimenu : MonoBehaviour {

	public Canvas Mainmenu;
	public GameObject quitMenu;
	public Button play;
	public Button more;
	public Button rate;
	public Button twiter;
	public Button volumeBtn;
	public Button exit;
	public GameObject rateUs;
	public Canvas setting;


	public AudioClip sound_touch;

	private AudioSource audio;
	private AudioClip defaultClip;

	void Start () {
		// WaitForSeconds in waitSeconds uses scaled time, so a time scale of zero would stall the
		// click-sound coroutine.
		Time.timeScale = 1;
		setting = setting.GetComponent<Canvas> ();
		play = play.GetComponent<Button>();
		more = more.GetComponent<Button> ();
		rate = rate.GetComponent<Button> ();
		exit = exit.GetComponent<Button> ();
		twiter = twiter.GetComponent <Button>();

		quitMenu.SetActive (false);
		rateUs.SetActive (false);
		setting.enabled = false;

		// in unity can manual set but also can use this command to get attached audio source! 
		// IT MUST BE ATTACHED ON SAME OBJECT TOO!
		audio = GetComponent<AudioSource>();
		audio.volume = 1;

		//store audio clip if we want to apply if there is diffrence in button sound	
		defaultClip = audio.clip;

		volumeBtn = volumeBtn.GetComponent <Button>();
		allAds.LoadAdsInterstitial();
	}
	/// <summary>
	/// Shows the rewarded ad only if it is ready, then loads scene index 1 whatever the ad result.
	/// </summary>
	public void PlayGame () {
		ShowAd ();
		Application.LoadLevel(1);
		Play_ButtonClickSound(); 
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// AudioListener.volume is global, so this mutes every source in the game, not just the menu
	/// music.
	/// </summary>
	public void triggerAudio () {
		if (AudioListener.volume > 0) { 
			// to mute Audiolistener volumn will be 0
			AudioListener.volume = 0;
			volumeBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("off");
			
		}
		else {
			// out AudioListener Vol up to 1
			AudioListener.volume = 1;
			volumeBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("on");
		}
	}
	
	/// <summary>
	/// Stop makes isPlaying false, so the touch clip plays even over a clip already running.
	/// </summary>
	void Play_ButtonClickSound () {
		//just in case...
		audio.Stop();
		//stop currently playing sound and switch sound to touch sound
		if(!audio.isPlaying){
			//play touch sound once and after if finished its play back ground sound
			audio.clip = sound_touch;
			audio.volume = 1;
			//loop false is important thats play only play once!
			audio.loop = false;
			audio.Play();
			//invoke function:  we use coourtine to excute after some seconds                                                                                    
			StartCoroutine("waitSeconds");
		}
	}

	
	/// <summary>
	/// After 0.1 s the default clip restarts looping; a touch clip longer than that is cut short.
	/// </summary>
	IEnumerator waitSeconds () {
		//seconds that we want to wait to excute something
		yield return new WaitForSeconds(0.1f);
		//after playing touch 
		audio.clip = defaultClip;
		audio.loop = true;
		audio.Play();
	}

	IEnumerator ChartBoostInter () {
		yield return new WaitForSeconds(1f);
	}


	/// <summary>
	/// The rate prompt comes before the quit menu; noRate or rateNow swaps to it, and NoPress
	/// re-enables these buttons.
	/// </summary>
	public void ExitGame () {
		Play_ButtonClickSound ();
		allAds.adMobInt();
		rateUs.SetActive (true);
		play.enabled = false;
		rate.enabled = false;
		more.enabled = false;
		twiter.enabled = false;
		exit.enabled = false;
		volumeBtn.enabled = false;
	}
	
	public void NoPress () {
		Play_ButtonClickSound ();
		quitMenu.SetActive (false);
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		exit.enabled = true;
	}


	public void YesPress() {
		Play_ButtonClickSound ();
		Application.Quit ();
	}
	public void rateURL() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.veldalix.platform.climb.truck");
		allAds.unityAds ();
	}
	public void moreApps() {
		allAds.appLovinAd();
		Play_ButtonClickSound ();
		Application.OpenURL(allAds.MORE_APPS_URL);
	}
	public void noRate() {
		rateUs.SetActive (false);
		quitMenu.SetActive (true);
		Play_ButtonClickSound ();
	}
	public void rateNow() {
		Play_ButtonClickSound ();
		rateUs.SetActive (false);
		quitMenu.SetActive (true);
	}

	/// <summary>
	/// Menu buttons stay disabled while settings are open; each steering option or ok re-enables
	/// them.
	/// </summary>
	public void settings() {
		setting.enabled = true;
		play.enabled = false;
		rate.enabled = false;
		more.enabled = false;
		twiter.enabled = false;
		exit.enabled = false;
		volumeBtn.enabled = false;
	}

	public void optTilt () {
		// Steering readers must use the key "optSteering" and the values "Tilt", "Touch" or
		// "Steer".
		PlayerPrefs.SetString ("optSteering", "Tilt");
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;
	}
	public void optTouch () {
		PlayerPrefs.SetString ("optSteering", "Touch");
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;
	}
	public void optSteer () {
		PlayerPrefs.SetString ("optSteering", "Steer");
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;
	}

	public void ok() {
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;
	}
	/// <summary>
	/// If the zone is not ready, nothing is shown and the callback never fires.
	/// </summary>
	public void ShowAd(string zone = "rewardedVideo") {
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackHandler;

		if(Advertisement.isReady(zone)){
			Advertisement.Show (zone, options);
		}
	}
	void AdCallbackHandler (ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;
		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			break;

		}
	}
}
