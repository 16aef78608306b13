// The host's part, which Unity does in the game: it builds the scene the scripts look up, with their fields wired
// as the editor would, sends them Unity's messages, then reads commands: open SCREEN, click PATH, pause, resume.
using System;
using System.IO;
using UnityEngine;

public class MyScene {
	
	/// <summary>
	/// Expects two arguments, the streaming assets folder and then the persistent data folder, and
	/// runs one command per input line until standard input ends.
	/// </summary>
	public static void Main(string[] args){
		Load(args[0], args[1]);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Command(line);
		}
	}
	
	/// <summary>
	/// Both paths are set before the scene is built, so the Awake, OnEnable and Start messages that
	/// LoadScene sends can already use them. The data folder is created first because saved prefs
	/// and copied files are written there. Calling Load again discards the old scene and builds a
	/// fresh one.
	/// </summary>
	public static void Load(string streamingAssetsPath, string persistentDataPath){
		Application.streamingAssetsPath = streamingAssetsPath;
		Application.persistentDataPath = persistentDataPath;
		Directory.CreateDirectory(persistentDataPath);
		GameObject.LoadScene(Build);
		Print(GameObject.Find("UI Root").transform, "");
	}
	
	public static void Command(string line){
		// Splits into at most two parts, so a path with spaces stays whole: "click /UI
		// Root/Camera/HintDialogBox/OkButton" gives "click" and the full path.
		string[] words = line.Trim().Split(new char[] { ' ' }, 2);
		if (words[0] == "open" && words.Length == 2) {
			GameObject.Find("GameManager").GetComponent<MyScreensLoader>().LoadScreen(words[1]);
		} else if (words[0] == "click" && words.Length == 2 && GameObject.Find(words[1]) != null) {
			GameObject.Find(words[1]).SendMessage("OnClick");
		} else if (words[0] == "pause" || words[0] == "resume") {
			// Sends true for pause and false for resume, to every object in each active tree.
			GameObject.BroadcastToScene("OnApplicationPause", words[0] == "pause");
		} else {
			Console.WriteLine("commands: open SCREEN, click PATH (of a shown object), pause, resume");
			// The tree is printed only after a known command.
			return;
		}
		Print(GameObject.Find("UI Root").transform, "");
	}
	
	//the active objects with their labels, the icons shown and any texture
	static void Print(Transform shown, string indent){
		// An inactive object hides its whole subtree, so its children are not visited either.
		if (!shown.gameObject.activeSelf) {
			return;
		}
		string line = indent + shown.gameObject.name;
		UILabel label = shown.GetComponent<UILabel>();
		if (label != null) {
			// Newlines are escaped so that each object keeps to one printed line. The font part
			// appears only when a font is set, as in Title: "Hint" (Fonts/MICROSS, Bold).
			line += ": \"" + label.text.Replace("\n", "\\n") + "\"" + (label.trueTypeFont == null ? "" : " (" + label.trueTypeFont.name + ", " + label.fontStyle + ")");
		}
		UISprite icon = shown.GetComponent<UISprite>();
		if (icon != null) {
			line += icon.enabled ? " (icon shown)" : " (icon hidden)";
		}
		UITexture texture = shown.GetComponent<UITexture>();
		if (texture != null && texture.mainTexture != null) {
			line += " (texture of " + ((Texture2D)texture.mainTexture).bytes.Length + " bytes)";
		}
		Console.WriteLine(line);
		// Each level down adds two spaces of indent.
		for (int i = 0; i < shown.childCount; i++) {
			Print(shown.GetChild(i), indent + "  ");
		}
	}
	
	static GameObject Child(GameObject parent, string name){
		GameObject child = new GameObject(name);
		// Setting the parent moves the new object out of the scene roots and into the parent's
		// children.
		child.transform.parent = parent.transform;
		return child;
	}
	
	static UILabel Label(GameObject parent, string name, string text){
		UILabel label = Child(parent, name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}
	
	/// <summary>
	/// LoadScene runs this after the old scene is cleared and before Awake, OnEnable and Start go
	/// out, so every field below is wired before any script runs.
	/// </summary>
	static void Build(){
		GameObject gameManager = new GameObject("GameManager");
		gameManager.AddComponent<MyScreensLoader>();
		gameManager.AddComponent<MyGameManager>();
		
		GameObject soundManager = new GameObject("SoundManager");
		soundManager.AddComponent<AudioSource>();
		soundManager.AddComponent<MySoundManager>().ClickSound = Resources.Load("Sounds/click", typeof(AudioClip)) as AudioClip;
		
		GameObject adManager = new GameObject("AdManager");
		MyFlurryManager flurryManager = adManager.AddComponent<MyFlurryManager>();
		adManager.AddComponent<MyAdNetworkSelectManager>();
		// This field takes the object itself, while the next one takes the video component on it.
		flurryManager.AdNetworkSelectManager = adManager;
		flurryManager.VideoAdManager = adManager.AddComponent<MyVideoAdManager>();
		
		GameObject camera = Child(new GameObject("UI Root"), "Camera");
		// MainScreen must stay Camera's first child, because the screen loader treats child 0 as
		// the screen shown first.
		Child(camera, "MainScreen");
		
		GameObject inAppAdScreen = Child(camera, "InAppAdScreen");
		MyInAppAdManager inAppAdManager = inAppAdScreen.AddComponent<MyInAppAdManager>();
		inAppAdManager.BackButton = Label(inAppAdScreen, "BackButton", "Back").gameObject;
		inAppAdManager.lbl_verifyInternet = Label(inAppAdScreen, "lbl_verifyInternet", "Please verify your internet connection").gameObject;
		inAppAdManager.lbl_loading = Label(inAppAdScreen, "lbl_loading", "Loading...").gameObject;
		GameObject scrollview = Child(inAppAdScreen, "Scrollview");
		scrollview.AddComponent<UIScrollBar>();
		Child(scrollview, "Grid").AddComponent<UIGrid>();
		
		//the prefab is kept out of the scene: under an inactive holder that nothing finds
		GameObject prefabs = new GameObject("Prefabs");
		// The prefab sits under a root that is deactivated at the end, so Find and scene messages
		// never reach it. Its children are named Order, Name, Description and Icon.
		inAppAdManager.LblAdOrder_Prefab = Child(prefabs, "LblAdOrder");
		inAppAdManager.LblAdOrder_Prefab.AddComponent<MyInAppAdButtonManager>();
		Label(inAppAdManager.LblAdOrder_Prefab, "Order", "");
		Label(inAppAdManager.LblAdOrder_Prefab, "Name", "");
		Label(inAppAdManager.LblAdOrder_Prefab, "Description", "");
		Child(inAppAdManager.LblAdOrder_Prefab, "Icon").AddComponent<UITexture>();
		
		GameObject hintDialogBox = Child(camera, "HintDialogBox");
		MyHintDialogBoxManager hintDialogBoxManager = hintDialogBox.AddComponent<MyHintDialogBoxManager>();
		hintDialogBoxManager.SolveHintIcon = Child(hintDialogBox, "SolveHintIcon").AddComponent<UISprite>();
		hintDialogBoxManager.ShowLetterHintIcon = Child(hintDialogBox, "ShowLetterHintIcon").AddComponent<UISprite>();
		hintDialogBoxManager.RemoveLetterHintIcon = Child(hintDialogBox, "RemoveLetterHintIcon").AddComponent<UISprite>();
		hintDialogBoxManager.UILabelTitle = Label(hintDialogBox, "Title", "Hint");
		hintDialogBoxManager.UILabelTitle.gameObject.AddComponent<MyLabel_Font_Message>().Bold = true;
		hintDialogBoxManager.UILabelMessage = Label(hintDialogBox, "Message", "Use a hint?");
		hintDialogBoxManager.UILabelMessage.gameObject.AddComponent<MyLabel_Font_Message>();
		hintDialogBoxManager.OkButton = Label(hintDialogBox, "OkButton", "OK").gameObject;
		hintDialogBoxManager.OkButton.AddComponent<MyLabel_Font_Message_Only_Latin>();
		hintDialogBoxManager.CancelButton = Label(hintDialogBox, "CancelButton", "취소").gameObject;
		hintDialogBoxManager.CancelButton.AddComponent<MyLabel_Font_Message_Only_Korean>();
		
		// These objects are hidden only after all the wiring is done. LoadScene then skips them,
		// so their scripts get Awake and OnEnable only when they are first shown.
		inAppAdScreen.SetActive(false);
		hintDialogBox.SetActive(false);
		prefabs.SetActive(false);
	}
}
