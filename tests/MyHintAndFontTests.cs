/*
 * Exercises the hint dialog and the label font scripts through MyScene's open and click commands,
 * and through Localization.language, whose setter broadcasts OnLocalize to the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MyHintAndFontTests {
	
	const string DIALOG = "/UI Root/Camera/HintDialogBox";
	
	[Fact]
	public void TheHintDialogShowsItsHintAndAnswersOkOrCancelOnce(){
		MyTestScene.Load();
		MyScene.Command("open HintDialogBox");
		MyHintDialogBoxManager dialog = GameObject.Find(DIALOG).GetComponent<MyHintDialogBoxManager>();
		dialog.HintType = MyHintEnum.HINT_SHOW_LETTER;
		dialog.TitleText = "Show a letter";
		dialog.MessageText = "For 200 coins";
		// Only the icon matching HintType is enabled; here that is the show-letter icon.
		Assert.Equal(new[] { false, true, false }, new[] { dialog.SolveHintIcon.enabled, dialog.ShowLetterHintIcon.enabled, dialog.RemoveLetterHintIcon.enabled });
		Assert.Equal("Show a letter", GameObject.Find(DIALOG + "/Title").GetComponent<UILabel>().text);
		Assert.Equal("For 200 coins", GameObject.Find(DIALOG + "/Message").GetComponent<UILabel>().text);
		
		List<bool> answers = new List<bool>();
		// answers.Add records each answer: true for OK and false for Cancel.
		dialog.dialogBoxDelegate = answers.Add;
		// Clicking OK plays the click sound and closes the dialog, so MainScreen is active again.
		Assert.Contains("PlayOneShot", MyTestScene.Output(() => MyScene.Command("click " + DIALOG + "/OkButton")));
		Assert.NotNull(GameObject.Find("/UI Root/Camera/MainScreen"));
		// A second OnClick sent straight to the now hidden OK button must print nothing and add no
		// answer.
		Assert.Equal("", MyTestScene.Output(() => dialog.OkButton.SendMessage("OnClick")));
		
		MyScene.Command("open HintDialogBox");
		MyScene.Command("click " + DIALOG + "/CancelButton");
		Assert.Equal(new[] { true, false }, answers);
		
		dialog.dialogBoxDelegate = null;
		MyScene.Command("open HintDialogBox");
		// With no delegate set, OK still closes the dialog.
		MyScene.Command("click " + DIALOG + "/OkButton");
		Assert.NotNull(GameObject.Find("/UI Root/Camera/MainScreen"));
	}
	
	[Fact]
	public void LabelFontsFollowTheLanguage(){
		MyTestScene.Load();
		MyScene.Command("open HintDialogBox");
		UILabel title = GameObject.Find(DIALOG + "/Title").GetComponent<UILabel>();
		UILabel latin = GameObject.Find(DIALOG + "/OkButton").GetComponent<UILabel>();
		UILabel korean = GameObject.Find(DIALOG + "/CancelButton").GetComponent<UILabel>();
		// The title and the Latin-only button start with the Latin font, and the Korean-only
		// button starts with the Korean one.
		Assert.Equal(new[] { "Fonts/MICROSS", "Fonts/MICROSS", "Fonts/HMKMG" }, new[] { title.trueTypeFont.name, latin.trueTypeFont.name, korean.trueTypeFont.name });
		Assert.Equal(FontStyle.Bold, title.fontStyle);
		Assert.Equal(FontStyle.Normal, latin.fontStyle);
		
		Localization.language = "Korean";
		Assert.Equal("Fonts/HMKMG", title.trueTypeFont.name);
		Assert.Equal("Fonts/HMKMG/Font Material", title.material.name);
		// In Korean the title also takes the Korean material and moves down by
		// FONT_MESSAGE_KOREAN_Y_CHANGE, while the Latin-only label keeps its font.
		Assert.Equal(MyGameConstants.FONT_MESSAGE_KOREAN_Y_CHANGE, title.transform.localPosition.y);
		Assert.Equal("Fonts/MICROSS", latin.trueTypeFont.name);
		
		Localization.language = "English";
		Assert.Equal("Fonts/MICROSS", title.trueTypeFont.name);
		// Back in English the title returns to y 0, while the Korean-only label keeps its offset.
		Assert.Equal(0f, title.transform.localPosition.y);
		Assert.Equal(MyGameConstants.FONT_MESSAGE_KOREAN_Y_CHANGE, korean.transform.localPosition.y);
	}
}
