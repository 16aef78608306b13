// Stand-in for NGUI, the UI toolkit the game is built with (no registry serves it): only the members that src/ and the example call.
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
	public Font trueTypeFont;
	public Material material;
	public FontStyle fontStyle;
}

public class UISprite : MonoBehaviour {}

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
}

public class UIScrollBar : MonoBehaviour {
	public float value;
}

// Lays its children out in a column.
public class UIGrid : MonoBehaviour {
	public float cellHeight = 100f;

	public void Reposition() {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild(i).localPosition = new Vector3(0f, -i * cellHeight);
		}
	}
}

// A click is the OnClick message sent to the touched object.
public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	void OnClick() {
		if (onClick != null) onClick(gameObject);
	}

	public static UIEventListener Get(GameObject go) {
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public static class NGUITools {
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = prefab.Clone();
		go.transform.parent = parent.transform;
		if (go.activeInHierarchy) go.Activate(true);
		return go;
	}

	// Takes the object out of the scene at once.
	public static void Destroy(GameObject go) {
		if (go.activeInHierarchy) go.Activate(false);
		go.transform.parent = null;
		GameObject.sceneRoots.Remove(go);
	}
}

// Setting the language tells the scene through the OnLocalize message.
public static class Localization {
	private static string _language = "English";

	public static string language {
		get { return _language; }
		set {
			_language = value;
			GameObject.BroadcastToScene("OnLocalize");
		}
	}
}
