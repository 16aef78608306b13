/*
 * Backs one entry in the in-app ad list. The setters for order, name and description write to the
 * first, second and third child UILabel. Setting appIcon starts ChangeIcon, which loads a cached
 * icon from the persistent data path if it exists. Otherwise ChangeIcon downloads the icon and
 * caches its bytes when the download reports no error. IsInsideFolder limits both the local read
 * and the cache write to paths that resolve inside that folder.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;

public class MyInAppAdButtonManager : MonoBehaviour {
	
	private string _order;
	private string _icon;
	private string _name;
	private string _description;
	
	private string _url;
	
	public string appOrder{
		get{
			return _order;
		}
		set{
			_order = value;
			// Label indexes follow the child order returned by GetComponentsInChildren, so
			// reordering the prefab's labels changes which text goes where.
			gameObject.GetComponentsInChildren<UILabel>()[0].text = _order;
		}
	}
	
	public string appIcon {
		get {
			return _icon;
		}
		set {
			_icon = value;
			StartCoroutine (ChangeIcon ());
		}
	}
	
	public string appName {
		get {
			return _name;
		}
		set {
			_name = value;
			gameObject.GetComponentsInChildren<UILabel>()[1].text = _name;
		}
	}
	
	public string appDescription {
		get {
			return _description;
		}
		set {
			_description = value;
			gameObject.GetComponentsInChildren<UILabel>()[2].text = _description;
		}
	}
	
	public string appURL{
		get {
			return _url;
		}
		set {
			_url = value;
		}
	}
	
	IEnumerator ChangeIcon(){
		string localFilePath = Application.persistentDataPath + "/" + _icon;
		// An icon name such as "../x.png" resolves outside the folder, so it is neither read
		// locally nor written after download.
		bool isInDataFolder = IsInsideFolder(Application.persistentDataPath, localFilePath);
		if (isInDataFolder && File.Exists (localFilePath)){
			WWW www = new WWW("file:///"+Application.persistentDataPath + "/" + _icon);
			yield return www;
			UITexture texture_icon = gameObject.GetComponentInChildren<UITexture>();
			texture_icon.mainTexture = www.texture;
		}else{
			string iconURL = "http://dratavan.example/icons/" + _icon;
			WWW www = new WWW(iconURL);
			yield return www;
			UITexture texture_icon = gameObject.GetComponentInChildren<UITexture>();
			texture_icon.mainTexture = www.texture;
			// Bytes are cached only for in-folder paths and only when the download reported no
			// error.
			if (isInDataFolder && www.error == null) {
				File.WriteAllBytes(localFilePath, www.bytes);
			}
		}
		yield return null;
	}
	
	private static bool IsInsideFolder(string baseFolder, string path){
		try {
			// Appending the separator makes a sibling folder that merely shares a prefix fail; for
			// example, base /data against /data2/a.png gives false.
			string fullBase = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(fullBase, StringComparison.Ordinal);
		} catch (Exception) {
			return false;
		}
	}

}
