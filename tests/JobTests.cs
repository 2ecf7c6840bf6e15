/*
 * Plays each level end to end with the host's typed commands, starting either from a fresh run or
 * straight into a level. It then checks the transforms, sprites, buttons, audio, ads and loaded
 * level that the game's scripts leave behind. Waits advance the engine's frames, so each expected
 * value holds only after the waits before it. Taps and drags reach only objects with colliders,
 * and touches stand for contacts between two objects.
 */
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Play;

// One short test a job, played through the example's layouts and commands.
public class JobTests
{
	[Fact]
	public void MainMenuRunsLogoThenMenuAndItsButtons()
	{
		Fresh();
		Do("wait 1");
		// After one second the Kids logo is at full size and the Studio logo has not grown yet.
		Near(1f, O("Kids").transform.localScale.x);
		Near(0f, O("Studio").transform.localScale.x);
		Do("wait 7");
		Assert.Equal(new Vector3(0f, 0f, 0f), At("MainMenu"));
		Near(2.926421f, At("PlayB").x);
		Near(2.960274f, At("RateB").x);
		// Tapping RateB shows up only as the printed open url line.
		Assert.Contains("open url: market://details?id=com.kidsfood.game", Output("tap RateB"));
		Do("tap PlayB");
		Assert.Equal(1, Application.loadedLevel);
		// Loading level 0 again puts the menu in place at once, with Kids still at scale 0 after a
		// tenth of a second.
		Do("level 0", "wait 0.1");
		Assert.Equal(new Vector3(0f, 0f, 0f), At("MainMenu"));
		Near(0f, O("Kids").transform.localScale.x);
	}

	[Fact]
	public void BackgroundMusicOutlivesLevelsAndItsLaterCopyGoes()
	{
		Fresh();
		var music = O("BgSound");
		Do("wait 0.1", "level 1", "wait 0.1", "level 0", "wait 0.1");
		Assert.Same(music, O("BgSound"));
		// The same object survives both level loads, and the copy that level 0 makes again is
		// removed, leaving one.
		Assert.Single(Engine.Objects, g => g.name == "BgSound");
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void AdsManagerStartsAdsOnceAndFallsBackToTheInterstitial()
	{
		Fresh();
		Do("wait 0.1");
		Assert.Equal(AdPosition.Bottom, TsAdsManager.banner.position);
		Assert.True(TsAdsManager.banner.loaded && TsAdsManager.banner.shown);
		Assert.True(TsAdsManager.interstitial.loaded);
		Assert.Same(CBLocation.Default, Chartboost.cachedInterstitial);
		var interstitial = TsAdsManager.interstitial;
		Do("level 0", "wait 0.1");
		Assert.Same(interstitial, TsAdsManager.interstitial);
		// With Unity Ads reporting no support, the call is expected to show the loaded Google
		// interstitial once.
		TsAdsManager.ShowUnityAd();
		Assert.Equal(1, interstitial.shows);
		Assert.Contains("pub:Publisher Alpha", Output("send Ads LoadMoreFun"));
		GameManager.Instance.b_ExitDialogEnable = true;
		// While the exit dialog flag is set, neither message prints anything.
		Assert.Equal("", Output("send Ads RateUs", "send Ads LoadMoreFun"));
	}

	[Theory]
	[InlineData("Kid1", 2)]
	[InlineData("Kid2", 10)]
	[InlineData("Kid3", 11)]
	public void ChoosingAChildWaitsForTheDialogsThenLoadsItsGame(string kid, int level)
	{
		Start(1);
		// The first tap comes while the level's dialogs are still up and leaves level 1 loaded;
		// after another second, the same tap loads the child's level.
		Do("wait 1", "tap " + kid);
		Assert.Equal(1, Application.loadedLevel);
		Do("wait 1", "tap " + kid);
		Assert.Equal(level, Application.loadedLevel);
		Assert.True(TsAdsManager.interstitial.loaded);
	}

	[Fact]
	public void JumpingNeedsALandingAndEndsAtTheRod()
	{
		Start(2);
		Do("wait 5", "tap Btn1");
		Assert.Equal(0f, At("tk2dCamera").x);
		// A jump counts only after a landing. Btn1 without one left the camera still, while after
		// touching Bg1 it sets the velocity and the camera follows.
		Do("touch Char Bg1", "tap Btn1", "wait 1");
		Assert.Equal(new Vector2(2f, 2f), O("Char").GetComponent<Rigidbody2D>().velocity);
		Near(0.78f, At("tk2dCamera").x);
		Do("touch Char Bg2", "tap Btn2", "wait 2");
		Assert.Equal(new Vector2(2.7f, 3f), O("Char").GetComponent<Rigidbody2D>().velocity);
		Near(2.34f, At("tk2dCamera").x);
		// A second Btn2 with no landing in between leaves the camera where it was.
		Do("tap Btn2", "wait 1");
		Near(2.34f, At("tk2dCamera").x);
		Do("touch Char Rod", "wait 1");
		Assert.False(On("Btn1") || On("Btn2"));
		Near(51.01f, At("NextBtn").x);
		Do("tap NextBtn");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void JumpingIntoOverStopsTheClockAndOffersAReplay()
	{
		Start(2);
		Assert.Equal(new Vector3(0f, 6f, 0f), At("ReplayBtn"));
		// Touching Over freezes the clock text across two more seconds and brings the replay box
		// to the centre.
		Do("wait 5", "touch Char Over", "wait 1");
		var clock = O("Time").GetComponent<tk2dTextMesh>().text;
		Do("wait 2");
		Assert.Equal(clock, O("Time").GetComponent<tk2dTextMesh>().text);
		Assert.True(O("D").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(new Vector3(0f, 0f, 0f), At("Box"));
		Assert.Equal(At("Box"), At("ReplayBtn"));
		Do("tap ReplayBtn");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SoupVegetablesThenSpicesLeadToCooking()
	{
		Start(3);
		Do("wait 2", "tap Btn1");
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("WN").Length);
		Assert.Equal(1, GameManager.Instance.Suap);
		Do("tap Btn2", "wait 1");
		Assert.Empty(GameObject.FindGameObjectsWithTag("WN"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("TM").Length);
		Assert.Equal(2, GameManager.Instance.Suap);
		Assert.True(On("Btn1") && !On("Btn2"));
		Near(3.607114f, At("NextBtn").x);
		Do("tap NextBtn", "wait 3");
		Assert.True(Enumerable.Range(1, 5).All(i => On("BtnM" + i)));
		Do("tap BtnM2");
		Assert.Equal(15, GameObject.FindGameObjectsWithTag("msla2").Length);
		Do("tap NextBtn");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void CookingFollowsTheSoupAndFillsItsColourByStirring()
	{
		Start(4);
		// Suap is set as level 3 would leave it, since this test starts at level 4.
		GameManager.Instance.Suap = 2;
		Do("wait 3", "tap Btn", "wait 1.5");
		Assert.Equal("Cl1", SpriteName("ClrW"));
		Assert.Equal("Layer2", SpriteName("CWave3"));
		Assert.NotNull(O("Spoon").GetComponent<Drag>());
		Do("drag Spoon 3 3");
		Assert.Equal(0f, Sprite("ClrW").color.a);
		// Back at the centre, 120 small steps of stirring fill the colour, after which the spoon
		// loses its Drag.
		Do("drag Spoon 0 0", "drag Spoon -0.2 -0.2 120");
		Assert.True(Sprite("ClrW").color.a >= 1f);
		Assert.Null(O("Spoon").GetComponent<Drag>());
		Do("wait 1");
		Near(3.955129f, At("Spoon").y);
		Near(3.607114f, At("NextBtn").x);
		Do("tap NextBtn");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Theory]
	[InlineData("HomeBtn", 0)]
	[InlineData("ReplayBtn", 1)]
	public void FiveSpoonfulsEmptyTheBowlAndBringTheEndButtons(string button, int level)
	{
		Start(5);
		Do("wait 2");
		for (int i = 0; i < 5; i++)
			Do("touch Sip BowlL", "touch Sip Char 3");
		Do("wait 2");
		Assert.Equal(0f, O("BowlL").transform.localScale.x);
		Near(6.515758f, At("Spoon").x);
		Assert.True(O("Task").GetComponent<ParticleSystem>().isPlaying);
		Near(3.011594f, At(button).x);
		Do("tap " + button);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void JuiceIsPouredFlavouredAndMade()
	{
		Start(6);
		Do("wait 1.5", "drag Jug 0 0", "wait 7");
		Near(6.56f, At("Jug").x);
		Do("wait 1", "tap BtnM3");
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Fr3").Length);
		Assert.Equal(3, GameManager.Instance.juiceFlavour);
		Assert.False(On("BtnM3"));
		Do("wait 2.5", "tap NextBtn");
		Assert.False(On("On"));
		Do("wait 1.2", "tap On", "wait 13");
		Assert.True(Sprite("FL").color.a >= 1f);
		Assert.False(O("JuicerB").GetComponent<AudioSource>().isPlaying);
		Do("wait 1", "tap NextBtn");
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void FourSecondsOfStrawContactInAllEmptyTheGlass()
	{
		Start(7);
		// Straw contact adds up: 2 + 1.9 seconds leave juice in the glass, and 0.2 more, 4.1 in
		// all, empties it.
		Do("wait 0.5", "touch Straw Char 2");
		Assert.Equal("Bg1", SpriteName("Char"));
		Do("wait 1", "touch Straw Char 1.9", "wait 1");
		Assert.True(O("F").transform.localScale.y > 0f);
		Near(6f, At("HomeBtn").x);
		Do("touch Straw Char 0.2", "wait 1");
		Assert.Equal(0f, O("F").transform.localScale.y);
		Assert.Null(O("Glass").GetComponent<DragJuice>());
		Near(3.011594f, At("HomeBtn").x);
		Do("tap HomeBtn");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TappingTheFeederFeedsAndEndsTheLevel()
	{
		Start(8);
		Do("wait 5", "tap Fead", "wait 2");
		Assert.Equal("Bg2", SpriteName("Char"));
		Do("wait 5");
		Assert.Equal("Bg1", SpriteName("Char"));
		Near(3.011594f, At("RateBtn").x);
		Do("tap ReplayBtn");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BottleNippleAndFeederDraggedInTurnEndTheLevel()
	{
		Start(8);
		Do("wait 5", "drag Bottle 0 0 5", "wait 1");
		Near(-2.194197f, At("Arrow").x);
		Do("drag Nipple 0 0 5");
		Assert.Equal(1f, Sprite("Arrow1").color.a);
		Do("drag Fead 0 1 240");
		Near(-6.29f, At("Bar").x);
		Do("wait 2");
		Near(3.011594f, At("HomeBtn").x);
	}

	[Fact]
	public void BasketFruitFillsTheBarUntilNextComes()
	{
		Start(10);
		Do("wait 3", "drag Baskit 2 2 5");
		Assert.Equal(new Vector3(2f, -2.51282f, 0f), At("Baskit"));
		// Leaf1 appears only after a while, so the loop waits for it for at most six seconds.
		for (int i = 0; i < 6 && O("Leaf1") == null; i++)
			Do("wait 1");
		Do("touch B Apple");
		// An apple raises D1 to 0.1 and a leaf takes it back to 0, so the two cancel.
		Near(0.1f, O("D1").transform.localPosition.y);
		Do("touch B Leaf1");
		Near(0f, O("D1").transform.localPosition.y);
		// Rounds of catches and ground contacts repeat until B is gone, or for 60 rounds at most,
		// by which point the bar stands at least 2.1 high.
		for (int i = 0; i < 60 && O("B") != null; i++)
			Do("wait 1", "touch B Apple", "touch B Pear", "touch B Graps", "touch Bg Leaf1", "touch Bg Leaf2");
		Assert.True(O("D1").transform.localPosition.y >= 2.1f);
		Assert.Null(O("Baskit").GetComponent<BaskitDrag>());
		Do("wait 1.5");
		Near(3.83f, At("NextBtn").x);
		Do("tap NextBtn");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void CatchingMovesWhileAButtonIsHeldUntilTheClockRunsOut()
	{
		Start(11);
		Do("wait 3", "drag RB 0 0 6");
		var x = At("Char").x;
		Assert.True(x > 0.72f);
		Do("wait 0.5");
		// Once the drag has ended, the character stays put.
		Assert.Equal(x, At("Char").x);
		Do("drag LB 0 0 6");
		Assert.True(At("Char").x < x);
		Do("wait 6");
		Assert.False(On("RB") || On("LB"));
		Do("wait 2");
		Near(3.647786f, At("NextBtn").x);
		Do("tap NextBtn");
		Assert.Equal(8, Application.loadedLevel);
	}
}
