/*
 * Tests drive the example scene with guimenu messages and frames, then match its status line and
 * the console text the ad and engine classes write. The constructor points Console at a fresh
 * StringWriter and resets the static volume, change flag and interstitial, which would carry over
 * between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so xunit runs these one at a time: they share the engine's static state.
public class jobs {
	/// <summary>
	/// The status fragment with every button enabled, expected again once any dialog closes.
	/// </summary>
	const string all = "enabled: play more rate twiter volumeBtn exit;";
	StringWriter output = new StringWriter ();
	scene s;

	public jobs () {
		Console.SetOut (output);
		AudioListener.volume = 1;
		truckenable.change = false;
		// Cleared so menuOpens can only pass if building the scene loads a fresh interstitial.
		allAds.interstitial = null;
		s = new scene ();
	}

	/// <summary>
	/// A zero-second frame runs Update and resumes only coroutines already due; timed waits stay
	/// pending.
	/// </summary>
	void click (string handler) { s.menu.SendMessage (handler); s.frame (0); }

	[Fact]
	public void menuOpens () {
		Assert.Contains ("quitMenu False, rateUs False, setting False; " + all + " volume 1", s.status ());
		Assert.True (allAds.interstitial.IsLoaded ());
	}

	[Fact]
	public void playShowsAdLoadsLevelAndClicks () {
		click ("PlayGame");
		Assert.Equal ("Unity Ads: rewardedVideo\nload level 1\n", output.ToString ());
		Assert.Contains ("playing sound_touch", s.status ());
	}

	[Fact]
	public void adShownOnlyWhenZoneReady () {
		// Advertisement.isReady answers false for banner, so nothing shows; ShowAd with no zone
		// uses rewardedVideo.
		s.gui.ShowAd ("banner");
		Assert.Equal ("", output.ToString ());
		s.gui.ShowAd ();
		Assert.Equal ("Unity Ads: rewardedVideo\n", output.ToString ());
	}

	[Fact]
	public void soundButtonMutesThenUnmutes () {
		click ("triggerAudio");
		Assert.Contains ("volume 0, icon off", s.status ());
		click ("triggerAudio");
		Assert.Contains ("volume 1, icon on", s.status ());
	}

	[Fact]
	public void clickSoundPlaysOnceThenMusicLoops () {
		s.menu.SendMessage ("Play_ButtonClickSound");
		// Time adds up: at 0.09 s the click sound still plays once, by 0.11 s the looping music is
		// back.
		s.frame (0.09f);
		Assert.Contains ("playing sound_touch, once", s.status ());
		s.frame (0.02f);
		Assert.Contains ("playing music, looping", s.status ());
	}

	[Fact]
	public void exitAsksToRateThenQuitMenu () {
		foreach (string swap in new[] { "noRate", "rateNow" }) {
			click ("ExitGame");
			Assert.Contains ("quitMenu False, rateUs True, setting False; enabled: ;", s.status ());
			click (swap);
			Assert.Contains ("quitMenu True, rateUs False", s.status ());
			click ("NoPress");
			Assert.Contains ("quitMenu False, rateUs False, setting False; " + all, s.status ());
		}
		Assert.Contains ("AdMob interstitial", output.ToString ());
		click ("YesPress");
		Assert.True (Application.quit);
	}

	[Fact]
	public void rateOpensStoreAndShowsVideo () {
		click ("rateURL");
		Assert.Equal ("open https://play.google.com/store/apps/details?id=com.veldalix.platform.climb.truck\nUnity Ads: video\n", output.ToString ());
	}

	[Fact]
	public void moreAppsShowsAdClicksAndOpensPage () {
		click ("moreApps");
		Assert.Equal ("AppLovin interstitial\nopen " + allAds.MORE_APPS_URL + "\n", output.ToString ());
		Assert.Contains ("playing sound_touch", s.status ());
	}

	[Fact]
	public void settingsOpenAndEachChoiceCloses () {
		// Each option stores its name without opt; ok stores nothing, so the value stays Steer
		// from the round before.
		foreach (string choice in new[] { "optTilt", "optTouch", "optSteer", "ok" }) {
			click ("settings");
			Assert.Contains ("setting True; enabled: ;", s.status ());
			click (choice);
			Assert.Contains ("setting False; " + all, s.status ());
			Assert.Equal (choice == "ok" ? "Steer" : choice.Substring (3), PlayerPrefs.GetString ("optSteering"));
		}
	}

	[Fact]
	public void cameraFacesFirstTargetWhileActiveElseSecond () {
		s.frame (0);
		Assert.Contains ("camera <0, 0, -1>", s.status ());
		// Hiding target A turns the camera to B on the next frame.
		s.targets[0].SetActive (false);
		s.frame (0);
		Assert.Contains ("camera <1, 0, 0>", s.status ());
	}

	[Fact]
	public void onlyTarget1TriggerSetsChange () {
		// Any other tag leaves the static flag as the constructor set it.
		s.hit ("other");
		Assert.False (truckenable.change);
		s.hit ("target1");
		Assert.True (truckenable.change);
	}
}
