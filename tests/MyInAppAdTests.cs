/*
 * Runs the in-app ad screen against AdServer on a free loopback port. Each app in apps.txt takes
 * four fields and should become a button under the grid, named PREFIX_IP_APP_AD_ID plus the app's
 * index. Icons are expected to be saved in the data folder and read back from there on a later
 * resume.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

public class MyInAppAdTests {
	
	const string SCREEN = "/UI Root/Camera/InAppAdScreen";
	const string GRID = SCREEN + "/Scrollview/Grid";
	
	//the ad server stand-in on a folder, reached through the proxy setting
	static WebApplication Serve(string folder){
		// Port 0 lets the system pick a free port; the real address is read back from server.Urls.
		WebApplication server = AdServer.Start(folder, "http://127.0.0.1:0");
		// Every HttpClient request that the WWW stub makes now goes through this server, whatever
		// host the game asks for.
		HttpClient.DefaultProxy = new WebProxy(server.Urls.First());
		// The stub evaluates reachability once, so each test sets it explicitly.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		return server;
	}
	
	static GameObject Button(int index){
		// The button for index 1 is the one the first test clicks as 7001.
		return GameObject.Find(GRID + "/" + (MyGameConstants.PREFIX_IP_APP_AD_ID + index));
	}
	
	static string Icon(int index){
		return Encoding.UTF8.GetString(((Texture2D)Button(index).GetComponentInChildren<UITexture>().mainTexture).bytes);
	}
	
	[Fact]
	public void OnlineEachAppGetsAButtonThatOpensItsUrl(){
		string folder = MyTestScene.NewFolder();
		// Two apps; the "<br>" in the first description is expected to become a newline.
		File.WriteAllText(folder + "/apps.txt", "One|First<br>line|one.png|http://one.example|Two|Second|two.png|http://two.example");
		using (Serve(folder)) {
			MyTestScene.Load();
			MyScene.Command("open InAppAdScreen");
			// Labels come in Order, Name, Description order, and the order shown starts at 1.
			Assert.Equal(new[] { "1", "One", "First\nline" }, Button(0).GetComponentsInChildren<UILabel>().Select(label => label.text));
			Assert.Equal(new[] { "2", "Two", "Second" }, Button(1).GetComponentsInChildren<UILabel>().Select(label => label.text));
			Assert.Null(GameObject.Find(SCREEN + "/lbl_loading"));
			Assert.Null(GameObject.Find(SCREEN + "/lbl_verifyInternet"));
			Assert.Contains("OpenURL http://two.example", MyTestScene.Output(() => MyScene.Command("click " + GRID + "/7001")));
			
			// Resume sends OnApplicationPause(false); the grid still holds two buttons, so the
			// list is not added twice.
			MyScene.Command("resume");
			Assert.Equal(2, GameObject.Find(GRID).transform.childCount);
			MyScene.Command("click " + SCREEN + "/BackButton");
			Assert.NotNull(GameObject.Find("/UI Root/Camera/MainScreen"));
		}
	}
	
	[Fact]
	public void WhenTheServerFailsOrOfflineVerifyInternetShowsAndLoadingHides(){
		// An empty folder has no apps.txt, so the list request fails and the verify-internet label
		// is expected.
		using (Serve(MyTestScene.NewFolder())) {
			MyTestScene.Load();
			MyScene.Command("open InAppAdScreen");
			Assert.NotNull(GameObject.Find(SCREEN + "/lbl_verifyInternet"));
			Assert.Null(GameObject.Find(SCREEN + "/lbl_loading"));
			
			MyScene.Command("click " + SCREEN + "/BackButton");
			Application.internetReachability = NetworkReachability.NotReachable;
			// When offline, no request reaches the server at all.
			Assert.DoesNotContain("ad server", MyTestScene.Output(() => MyScene.Command("open InAppAdScreen")));
			Assert.NotNull(GameObject.Find(SCREEN + "/lbl_verifyInternet"));
			Assert.Null(GameObject.Find(SCREEN + "/lbl_loading"));
		}
	}
	
	[Fact]
	public void AnIconIsSavedAndReadBackButNeverSavedOutsideTheDataFolder(){
		string folder = MyTestScene.NewFolder();
		// The second icon name climbs out of the data folder. Its icon is still expected to show,
		// but no file may be written outside, and two.png, which the server lacks, is not saved at
		// all.
		File.WriteAllText(folder + "/apps.txt", "One|a|one.png|u1|Out|b|../icons/out.png|u2|Two|c|two.png|u3");
		File.WriteAllText(folder + "/one.png", "server icon");
		File.WriteAllText(folder + "/out.png", "outside icon");
		using (Serve(folder)) {
			string persistentDataPath = MyTestScene.Load();
			MyScene.Command("open InAppAdScreen");
			Assert.Equal("server icon", File.ReadAllText(persistentDataPath + "/one.png"));
			Assert.Equal("outside icon", Icon(1));
			Assert.False(File.Exists(persistentDataPath + "/../icons/out.png"));
			Assert.False(File.Exists(persistentDataPath + "/two.png"));
			
			// Overwriting the saved copy shows that, after a resume, the icon comes from the data
			// folder and not from the server.
			File.WriteAllText(persistentDataPath + "/one.png", "saved icon");
			MyScene.Command("resume");
			Assert.Equal("saved icon", Icon(0));
		}
	}
}
