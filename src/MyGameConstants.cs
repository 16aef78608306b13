/*
 * Holds the app-wide settings that the other scripts read: ad-network ids, coin-pack amounts and
 * prices, coin rewards and hint costs, store and social links, feature switches, file names and
 * font resource paths. Most entries are const and fixed at compile time. The coin packs, file
 * names, fonts and language list are static fields that can be reassigned at runtime. The three
 * database connection strings stay null until MyGameManager.Start fills them in. GetCategoryName
 * maps a numeric category id to its display name.
 */
using UnityEngine;

public class MyGameConstants {
	/*--------BUILD SPECIFIC FIELDS - BEGIN-------*/
	public const string APP_NAME = "Guess the Riddle";
	public const string APP_NAME_DEFAULT = "Guess the Riddle";
	public const string APP_BUNDLE_NAME = "com.dratavan.riddlequiz";
	/*--------BUILD SPECIFIC FIELDS - END-------*/
	
	public static int COIN_PACK1_COIN_AMOUNT = 1000;
	public static int COIN_PACK2_COIN_AMOUNT = 2500;
	public static int COIN_PACK3_COIN_AMOUNT = 7500;
	public static int COIN_PACK4_COIN_AMOUNT = 20000;
	public static int COIN_PACK5_COIN_AMOUNT = 50000;
	
	/// <summary>
	/// Prices are display strings that include the currency sign, not numeric amounts.
	/// </summary>
	public static string COIN_PACK1_DEFAULT_PRICE = "$0.99";
	public static string COIN_PACK2_DEFAULT_PRICE = "$1.99";
	public static string COIN_PACK3_DEFAULT_PRICE = "$4.99";
	public static string COIN_PACK4_DEFAULT_PRICE = "$9.99";
	public static string COIN_PACK5_DEFAULT_PRICE = "$19.99";

	//AD PARAMETERS
	public const string AD_NETWORK_SELECT_URL = "http://dratavan.example/select_ad_network.php";
	public const string IN_APP_AD_URL = "http://dratavan.example/in_app_ad.php";
	public const string IN_APP_AD_PLATFORM = "1";
	
	public const string INMOBI_ID = "YOUR_INMOBI_ID";
	
	/// <summary>
	/// Reuses the bundle name, so changing APP_BUNDLE_NAME changes this id as well.
	/// </summary>
	public const string VUNGLE_APP_ID = APP_BUNDLE_NAME;
	
	public const string FLURRY_APP_API_KEY = "YOUR_FLURRY_API_KEY";
	/// <summary>
	/// MyFlurryManager matches incoming space names against these with Equals, so each must match
	/// its configured space name exactly.
	/// </summary>
	public const string FLURRY_ID_BANNER = "Riddle Quiz - Banner";
	public const string FLURRY_ID_INTERSTITIAL = "Riddle Quiz - Intersitial";
	public const string FLURRY_ID_VIDEO = "Riddle Quiz - Video";
	
	public const string ADMOB_ID_BANNER_ANDROID = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	public const string ADMOB_ID_INTERSTITIAL_ANDROID= "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
	
	public const string ADMOB_TEST_DEVICE = "YOUR_ADMOB_TEST_DEVICE_ID";
	public const int ADMOB_NUMBER_SCREENS_FOR_INTERSTITIAL = 45;
	
	public const string TAPJOY_APPID = "YOUR_TAPJOY_APP_ID";
	public const string TAPJOY_SECRETKEY = "YOUR_TAPJOY_SECRET_KEY";
	
	public const string ADCOLONY_CLIENT_OPTIONS = "version:1.00,store:google";
	public const string ADCOLONY_APPID = "YOUR_ADCOLONY_APP_ID";
	public const string ADCOLONY_ZONEID = "YOUR_ADCOLONY_ZONE_ID";

	//INAPPBILLING PARAMETERS
	public const string GOOGLE_PLAY_SECRET = @"YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	public const string COIN_PACK1_ID = "coinpack1";
	public const string COIN_PACK2_ID = "coinpack2";
	public const string COIN_PACK3_ID = "coinpack3";
	public const string COIN_PACK4_ID = "coinpack4";
	public const string COIN_PACK5_ID = "coinpack5";
	
	//VIDEO PARAMETERS
	public const int MAX_VIDEO_PLAY_PER_DAY = 5;
	
	//COIN PARAMETERS
	public const int COIN_FIRST_TIME = 1000;
	public const int COIN_FREE_PER_DAY = 30;
	public const int COIN_SOLVE_LEVEL = 30;
	public const int COIN_SOLVE_STAGE = 50;
	public const int COIN_SOLVE_CATEGORY = 100;
	public const int COIN_HINT_SHOW_LETTER = 200;
	public const int COIN_HINT_REMOVE_LETTER = 50;
	public const int COIN_HINT_SOLVE_QUESTION = 300;
	public const int COIN_FACEBOOK_APP_SHARE = 150;
	public const int COIN_FACEBOOK_LIKE_US = 150;
	public const int COIN_RATE_APP = 150;
	public const int COIN_WATCH_VIDEO = 30;

	//MARKET PARAMETERS
	public const string APP_MARKET_URL = "market://details?id="+APP_BUNDLE_NAME;
	public const string APP_WEB_URL = "http://play.google.com/store/apps/details?id="+APP_BUNDLE_NAME;
	public const string COMPANY_NAME = "IQ Evo";
	public const string COMPANY_URL = "www.dratavan.example";
	public const string APP_DESCRIPTION = "Guess your favorite riddles with Guess the Riddle";
	public const string WEBSITE_URL = "market://search?q=pub:DrataVan";
	public const string FACEBOOK_PAGE_URL = "http://www.facebook.com/dratavan";
	public const string FACEBOOK_MARKET_URL = "fb://page/680830995345648";
	
	//LEVEL PLAY OPTIONS PARAMETERS
	public const bool USE_CHOOSE_CATEGORY = false;
	public const bool USE_CHOOSE_STAGE = false;
	public const bool USE_CHOOSE_LEVEL = false;
	public const bool USE_IMAGE_IN_LEVEL_BUTTON = false;
	
	public const bool ONLY_USE_DEFAULT_LANGUAGE = true;
	public const string DEFAULT_LANGUAGE = "English";//English, Korean
	public const bool SUPPORT_KOREAN = false;
	
	/// <summary>
	/// Each prefix is added to an index to name a GameObject; for example, MyInAppAdManager names
	/// its third ad button 7000 + 2, which gives "7002".
	/// </summary>
	public const int PREFIX_ANSWER_ID = 1000;
	public const int PREFIX_OPTION_ID = 2000;
	public const int PREFIX_OPTION_BACK_ID = 3000;
	public const int PREFIX_ANSWER_BLANK_SPACE_ID = 4000;
	public const int PREFIX_STAGE_BUTTON_ID = 5000;
	public const int PREFIX_LEVEL_BUTTON_ID = 6000;
	public const int PREFIX_IP_APP_AD_ID = 7000;
	
	//DATABASE CONNECTION STRING
	public static string DB_CONNECTION_STRING_FILE_QUESTION;
	public static string DB_CONNECTION_STRING_FILE_GAMESTATE;
	public static string DB_CONNECTION_STRING_FILE_HINT;
	
	/// <summary>
	/// MyGameManager copies these files from StreamingAssets into the persistent data path under
	/// these same names.
	/// </summary>
	public static string FILE_QUESTION_NAME = "libquest.dll";
	public static string FILE_GAMESTATE_NAME = "libgamestate.dll";
	public static string FILE_HINT_NAME = "libhint.dll";
	
	public static string FONT_TITLE_KOREAN = "Fonts/Americano_bold_korean";
	public static string FONT_TITLE_LATIN = "Fonts/Cabin-Bold-TTF";
	public static string FONT_MESSAGE_LATIN = "Fonts/MICROSS";
	public static string FONT_MESSAGE_KOREAN = "Fonts/HMKMG";
	public static string FONT_OTHER_LATIN = "Fonts/Broadway_latin";
	public static string FONT_OTHER_KOREAN = "Fonts/Americano_bold_korean";
	
	/// <summary>
	/// Added to a label's starting local Y when a Korean font is applied; for example, a starting Y
	/// of 10 becomes 12.
	/// </summary>
	public static float FONT_TITLE_KOREAN_Y_CHANGE = 2f;
	public static float FONT_MESSAGE_KOREAN_Y_CHANGE = 2f;
	public static float FONT_OTHER_KOREAN_Y_CHANGE = 2f;
	
	public static string[] AVAILABLE_LANGUAGES = new string[] { "English", "Spanish", "Korean" };
	
	/// <summary>
	/// Only ids 1 to 3 have names; any other id, including 0 or a negative one, returns "No
	/// category".
	/// </summary>
	public static string GetCategoryName(int categoryId){
		switch(categoryId){
			case 1: return "Category1";
			case 2: return "Category2";
			case 3: return "Category3";
			default: return "No category";
		}
	}
}
