using UnityEngine;

/// <summary>
/// The game's shared state, read and written by the scripts; its object holds the click sound.
/// </summary>
public class AppController : MonoBehaviour
{
	public static int Levels = 1;
	public static int Pallet;
	public static bool GameOver;
	public static bool IsPaused;
	public static bool isMusic = true;

	// Stock of each item.
	public static int Cone1 = 10, Cone2 = 10, Cone3 = 10;
	public static int Scoop1 = 10, Scoop2 = 10, Scoop3 = 10, Scoop4 = 10, Scoop5 = 10, Scoop6 = 10;
	public static int Cream1 = 10, Cream2 = 10, Cream3 = 10;
	public static int Topping1 = 10, Topping2 = 10, Topping3 = 10;

	// Taken serving slots.
	public static bool IsPositionOne, IsPositionTwo, IsPositionThree, IsPositionFour, IsPositionFive, IsPositionSix;

	public static bool IsMaking;
	public static bool IsCheck;

	public static bool NoAds;
	public static bool adMobCall = true;
	public static bool adMobShow = true;
	public static bool PurchaseDone;
	public static int TotalCoins;
	public static bool PopActive;
	public static bool CacheCB = true;
	public static bool ShowCB;
	public static bool AdColonyCacheVideo = true;
	public static bool AdColonyShowVideo;

	static AudioSource click;

	void Awake ()
	{
		click = GetComponent<AudioSource>();
	}

	public static void ClickSound ()
	{
		click.Play();
	}
}
