/*
 * Runs the one-time startup work in Start. It grants the starting coins on first launch, builds
 * the database connection strings, and copies the database files from StreamingAssets into
 * persistent storage. It then forces the default language and, last of all, starts the interface
 * through MyScreensLoader, after the strings and files are in place.
 */
using UnityEngine;

[RequireComponent(typeof (MyScreensLoader))]
public class MyGameManager : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The flag reads 0 until saveZeroIfFirstTime(1) is stored, so the starting coins are saved
		// only on the first launch.
		if(MyPlayerPrefsManager.loadZeroIfFirstTime () == 0){ //the app is opened for first time
			MyPlayerPrefsManager.saveCoin (MyGameConstants.COIN_FIRST_TIME);
			MyPlayerPrefsManager.saveZeroIfFirstTime(1);
		}
		
		//CONNECTION STRING
		MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION = "URI=file:"+Application.persistentDataPath+"/"+MyGameConstants.FILE_QUESTION_NAME; 
		MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE = "URI=file:"+Application.persistentDataPath+"/"+MyGameConstants.FILE_GAMESTATE_NAME; 
		MyGameConstants.DB_CONNECTION_STRING_FILE_HINT = "URI=file:"+Application.persistentDataPath+"/"+MyGameConstants.FILE_HINT_NAME;

		//COPY DATABASE FILES
		CopyFile (MyGameConstants.FILE_QUESTION_NAME);
		CopyFileIfNoFile (MyGameConstants.FILE_GAMESTATE_NAME);
        CopyFileIfNoFile(MyGameConstants.FILE_HINT_NAME);
       
		//LANGUAGE
		Localization.language = MyGameConstants.DEFAULT_LANGUAGE;
		MyPlayerPrefsManager.saveLanguage (MyGameConstants.DEFAULT_LANGUAGE);

		//START GAME INTERFACE
        Debug.Log("MyGameManager. End SetLanguage. Time:"+Time.realtimeSinceStartup);
        
        Debug.Log("MyGameManager. Start StartInterface. Time:"+Time.realtimeSinceStartup);
        
        GameObject.Find("GameManager").GetComponent<MyScreensLoader>().StartInterface ();
        
        Debug.Log("MyGameManager. End StartInterface. Time:"+Time.realtimeSinceStartup);
        
	}
	
	/// <summary>
	/// Polls isDone in a loop so the copy finishes synchronously inside Start before the next step
	/// runs.
	/// </summary>
	public void CopyFileIfNoFile (string filename){
		string pathFileInPersistentDataPath = Application.persistentDataPath + "/" + filename;
		if(!System.IO.File.Exists (pathFileInPersistentDataPath)){
			WWW filedata = new WWW(Application.streamingAssetsPath + "/" + filename);
			while(!filedata.isDone) {}
			System.IO.File.WriteAllBytes(pathFileInPersistentDataPath, filedata.bytes);
		}
	}
	
	/// <summary>
	/// Unlike CopyFileIfNoFile, this writes the file on every call, replacing whatever is already
	/// there.
	/// </summary>
	public void CopyFile (string filename){
		string pathFileInPersistentDataPath = Application.persistentDataPath + "/" + filename;
			WWW filedata = new WWW(Application.streamingAssetsPath + "/" + filename);
			// Wait until download
			while(!filedata.isDone) {}
			// Generate file
			System.IO.File.WriteAllBytes(pathFileInPersistentDataPath, filedata.bytes);
	}
}
