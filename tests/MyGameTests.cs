/*
 * Checks the category names, and what loading the scene does to the data folder, the saved values
 * and the screens shown.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MyGameTests {
	
	[Fact]
	public void CategoryNamesForTheThreeIdsElseNoCategory(){
		Assert.Equal("Category1", MyGameConstants.GetCategoryName(1));
		Assert.Equal("Category2", MyGameConstants.GetCategoryName(2));
		Assert.Equal("Category3", MyGameConstants.GetCategoryName(3));
		// Ids just outside 1 to 3, on either side, give the fallback name.
		Assert.Equal("No category", MyGameConstants.GetCategoryName(0));
		Assert.Equal("No category", MyGameConstants.GetCategoryName(4));
	}
	
	[Fact]
	public void StartCopiesTheFilesKeepsTheGameStateAndGivesCoinsOnce(){
		string streamingAssetsPath = MyTestScene.NewFolder();
		string persistentDataPath = MyTestScene.NewFolder();
		File.WriteAllText(streamingAssetsPath + "/libquest.dll", "questions 1");
		File.WriteAllText(streamingAssetsPath + "/libgamestate.dll", "new state");
		File.WriteAllText(streamingAssetsPath + "/libhint.dll", "hints");
		// A game state already saved in the data folder, which the load must keep.
		File.WriteAllText(persistentDataPath + "/libgamestate.dll", "saved state");
		
		MyScene.Load(streamingAssetsPath, persistentDataPath);
		Assert.Equal("questions 1", File.ReadAllText(persistentDataPath + "/libquest.dll"));
		// The shipped quest and hint files are copied over, but the saved game state is left as it
		// was.
		Assert.Equal("saved state", File.ReadAllText(persistentDataPath + "/libgamestate.dll"));
		Assert.Equal("hints", File.ReadAllText(persistentDataPath + "/libhint.dll"));
		Assert.Equal("URI=file:" + persistentDataPath + "/libquest.dll", MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION);
		Assert.Equal("URI=file:" + persistentDataPath + "/libgamestate.dll", MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE);
		Assert.Equal("URI=file:" + persistentDataPath + "/libhint.dll", MyGameConstants.DB_CONNECTION_STRING_FILE_HINT);
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		Assert.Contains("language\tEnglish", File.ReadAllText(persistentDataPath + "/PlayerPrefs.txt"));
		Assert.Equal("English", Localization.language);
		Assert.NotNull(GameObject.Find("/UI Root/Camera/MainScreen"));
		// Gives null because Find sees only active objects and this screen is built hidden.
		Assert.Null(GameObject.Find("/UI Root/Camera/InAppAdScreen"));
		
		MyPlayerPrefsManager.saveCoin(5);
		File.WriteAllText(streamingAssetsPath + "/libquest.dll", "questions 2");
		// A second load recopies the changed quest file but keeps the 5 coins, so the first-run
		// grant is not given twice.
		MyScene.Load(streamingAssetsPath, persistentDataPath);
		Assert.Equal("questions 2", File.ReadAllText(persistentDataPath + "/libquest.dll"));
		Assert.Equal(5, MyPlayerPrefsManager.loadCoin());
	}
}
