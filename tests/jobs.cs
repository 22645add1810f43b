using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so xunit runs these one at a time: they share the engine's static state.
public class jobs {
	const string all = "enabled: play more rate twiter volumeBtn exit;";
	StringWriter output = new StringWriter ();
	scene s;

	public jobs () {
		Console.SetOut (output);
		s = new scene ();
	}

	[Fact]
	public void menuOpens () {
		Assert.Contains ("quitMenu False, rateUs False, setting False; " + all + " volume 1", s.status ());
		Assert.True (allAds.interstitial.IsLoaded ());
	}
}
