// The start: builds the menu scene as its scene file would and does the engine's part (see README).
using System;
using System.Linq;
using System.Numerics;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class scene {
	/// <summary>
	/// Public so Main and the tests reach them; frame sends Update to these three only, never to
	/// the targets.
	/// </summary>
	public GameObject menu = new GameObject ("menu"), cam = new GameObject ("camera"), truck = new GameObject ("truck");
	/// <summary>
	/// lookat gets both; seen from the origin, A gives forward &lt;0, 0, -1&gt; and B gives &lt;1,
	/// 0, 0&gt;.
	/// </summary>
	public GameObject[] targets = { new GameObject ("target A"), new GameObject ("target B") };
	public guimenu gui;

	public scene () {
		// Added before guimenu, it is the AudioSource status reads, starting on the looping music.
		AudioSource audio = menu.AddComponent<AudioSource> ();
		audio.clip = new AudioClip { name = "music" };
		audio.loop = true;
		audio.Play ();
		gui = menu.AddComponent<guimenu> ();
		// status reads setting's enabled flag but the activeSelf of quitMenu and rateUs.
		gui.Mainmenu = new GameObject ("Mainmenu").AddComponent<Canvas> ();
		gui.setting = new GameObject ("setting").AddComponent<Canvas> ();
		gui.quitMenu = new GameObject ("quitMenu");
		gui.rateUs = new GameObject ("rateUs");
		gui.play = button ("play");
		gui.more = button ("more");
		gui.rate = button ("rate");
		gui.twiter = button ("twiter");
		gui.volumeBtn = button ("volumeBtn");
		gui.exit = button ("exit");
		gui.sound_touch = new AudioClip { name = "sound_touch" };
		targets[0].transform.position = new Vector3 (0, 0, -10);
		targets[1].transform.position = new Vector3 (10, 0, 0);
		cam.AddComponent<lookat> ().target1 = targets;
		truck.AddComponent<truckenable> ();
		// Start is sent only once every field is wired, to menu, then camera, then truck.
		foreach (GameObject o in new[] { menu, cam, truck }) o.SendMessage ("Start");
	}

	/// <summary>
	/// Image comes first with no sprite, so status shows icon none until one is set.
	/// </summary>
	static Button button (string name) {
		GameObject o = new GameObject (name);
		o.AddComponent<Image> ();
		return o.AddComponent<Button> ();
	}

	public void frame (float seconds) { Time.Frame (seconds, menu, cam, truck); }

	/// <summary>
	/// The truck's OnTriggerEnter gets the new Collider, whose gameObject carries the tag.
	/// </summary>
	public void hit (string tag) { truck.SendMessage ("OnTriggerEnter", new GameObject ("other") { tag = tag }.AddComponent<Collider> ()); }

	/// <summary>
	/// Tests match pieces of this line, so its wording is part of their contract.
	/// </summary>
	public string status () {
		AudioSource audio = menu.GetComponent<AudioSource> ();
		Button[] buttons = { gui.play, gui.more, gui.rate, gui.twiter, gui.volumeBtn, gui.exit };
		return "quitMenu " + gui.quitMenu.activeSelf + ", rateUs " + gui.rateUs.activeSelf + ", setting " + gui.setting.enabled
			+ "; enabled: " + string.Join (" ", buttons.Where (b => b.enabled).Select (b => b.gameObject.name))
			+ "; volume " + AudioListener.volume + ", icon " + (gui.volumeBtn.GetComponent<Image> ().sprite?.name ?? "none")
			+ "; playing " + (audio.isPlaying ? audio.clip.name : "nothing") + (audio.loop ? ", looping" : ", once")
			+ "; steering " + PlayerPrefs.GetString ("optSteering") + "; camera " + cam.transform.forward + "; change " + truckenable.change;
	}

	static void Main () {
		scene s = new scene ();
		Console.WriteLine (s.status ());
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ');
			float seconds = 0;
			// Public instance methods declared on guimenu itself become commands; DeclaredOnly
			// leaves out inherited ones such as StartCoroutine.
			if (typeof (guimenu).GetMethod (words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null) s.menu.SendMessage (words[0]);
			else if (words[0] == "wait") seconds = float.Parse (words[1]);
			else if (words[0] == "hide" || words[0] == "show") s.targets[0].SetActive (words[0] == "show");
			else if (words[0] == "hit") s.hit (words[1]);
			else Console.WriteLine ("\"" + line + "\": not a guimenu handler, wait S, hide, show or hit TAG");
			// Every line runs one frame, but only wait moves time, so others resume just
			// coroutines already due.
			s.frame (seconds);
			Console.WriteLine (s.status ());
		}
	}
}
