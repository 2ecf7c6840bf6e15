/*
 * Checks the single rules that the level runs depend on: where the banner goes, which publisher
 * More Fun opens, and what blocks a button. It also covers how clocks, time scale and contacts
 * behave and when dragged objects spring back. Each case sets a field or causes one contact or
 * tap, then reads state through helpers that look objects up by name.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Play;

// The rules and branches that the jobs rest on.
public class RuleTests
{
	[Theory]
	[InlineData(AMPosition.Top, AdPosition.Top)]
	[InlineData(AMPosition.Bottom, AdPosition.Bottom)]
	public void BannerGoesWhereBannerPositionSays(AMPosition position, AdPosition expected)
	{
		Fresh();
		// The field is set before any frame runs, so the banner is made with it.
		O("Ads").GetComponent<TsAdsManager>().BannerPosition = position;
		Do("wait 0.1");
		Assert.Equal(expected, TsAdsManager.banner.position);
	}

	[Theory]
	[InlineData(AccountName.JalvaNex, "Publisher Alpha")]
	[InlineData(AccountName.DorralorStudio, "Publisher Beta")]
	[InlineData(AccountName.BrameFen, "Publisher Gamma")]
	[InlineData(AccountName.TalriZa, "Publisher Delta")]
	[InlineData(AccountName.BrataLio, "Publisher Epsilon")]
	[InlineData(AccountName.SelvaLin, "Publisher Zeta")]
	[InlineData(AccountName.RenbeBex, "Publisher Eta")]
	public void MoreFunOpensThePublisherOfTheGameAccount(AccountName account, string publisher)
	{
		Fresh();
		O("Ads").GetComponent<TsAdsManager>().GameAccount = account;
		Do("wait 0.1");
		// The trailing newline makes the check match the whole publisher name, not just its start.
		Assert.Contains("open url: market://search?q=pub:" + publisher + "\n", Output("send Ads LoadMoreFun"));
	}

	[Fact]
	public void PlayDoesNothingWhileTheExitDialogIsUp()
	{
		Fresh();
		Do("wait 8");
		// The menu is up after eight seconds, yet with the flag set the tap leaves level 0 loaded.
		GameManager.Instance.b_ExitDialogEnable = true;
		Do("tap PlayB");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void JumpClockCountsUpAndTimeRunsFastForASecondOfAJump()
	{
		Start(2);
		Do("wait 4");
		Assert.Equal("00:30", O("Time").GetComponent<tk2dTextMesh>().text);
		Do("touch Char Bg1", "tap Btn1");
		// A jump after a landing runs time at three times speed; a second later the scale is back
		// to 1, with the clock two counts further on.
		Assert.Equal(3f, Time.timeScale);
		Do("wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("00:32", O("Time").GetComponent<tk2dTextMesh>().text);
	}

	[Fact]
	public void TakenFruitRisesAndFades()
	{
		Start(2);
		Do("touch Char Fruit", "wait 2");
		Assert.Null(O("Fruit").GetComponent<CircleCollider2D>());
		Near(0.65f, At("Fruit").y);
		Assert.True(Sprite("Fruit").color.a <= 0f);
	}

	[Fact]
	public void PieceInTheWaterSinksWithWavesThatStop()
	{
		Start(3);
		Do("wait 2", "tap Btn1", "touch V1 Water", "wait 0.5");
		Assert.True(O("Wave1").transform.localScale.x > 0f);
		Assert.True(O("PS").GetComponent<ParticleSystem>().isPlaying);
		Do("wait 2");
		Assert.InRange(At("V1").y, -2.224779f, -1.765163f);
		// Two seconds later the piece has settled within a range, the wave is back at scale 0 and
		// the piece has lost its Rigidbody2D.
		Assert.Equal(0f, O("Wave1").transform.localScale.x);
		Assert.Null(O("V1").GetComponent<Rigidbody2D>());
	}

	[Fact]
	public void StoveKnobWaitsForTheIntroAndStirringOutsideThePotStopsTheWaves()
	{
		Start(4);
		Do("wait 1", "tap Btn");
		Assert.Null(O("Spoon").GetComponent<Drag>());
		Do("wait 2", "tap Btn", "wait 1.5", "drag Spoon 0 0 20");
		// Setting the pointer by hand and sending the mouse messages directly lets the test stir
		// inside the pot and then move outside it.
		Input.mousePosition = At("Spoon");
		Do("send Spoon OnMouseDown", "send Spoon OnMouseDrag", "wait 0.1");
		Assert.NotNull(O("Wave1").GetComponent<iTween>());
		Input.mousePosition = new Vector3(2f, 2f, 0f);
		Do("send Spoon OnMouseDrag");
		Assert.Null(O("Wave1").GetComponent<iTween>());
		Assert.Equal(0f, O("Wave1").transform.localScale.x);
	}

	[Fact]
	public void SpoonEatsOnlyWhenFilledAndTakesOneSipAtATime()
	{
		Start(5);
		Do("wait 2", "touch Sip Char 3");
		// Touching Char with an empty spoon changes nothing; two bowl touches take only one sip,
		// leaving the bowl at 0.8.
		Assert.Equal("-", SpriteName("Char"));
		Do("touch Sip BowlL", "touch Sip BowlL", "wait 0.5");
		Near(0.8f, O("BowlL").transform.localScale.x);
		Do("touch Sip Char 2.5");
		Assert.True(O("Layer").transform.localScale.x > 0f);
		Assert.True(GameManager.Instance.spoon2);
		Do("touch Sip Char 0.5");
		Assert.Equal(0f, O("Layer").transform.localScale.x);
		Assert.True(GameManager.Instance.spoon1);
	}

	[Fact]
	public void JugReleasedAwayFromTheJuicerGoesBack()
	{
		Start(6);
		Do("wait 1.5", "drag Jug 3 3");
		// Released far from the juicer, the jug goes back and keeps its DragJuice.
		Near(3.184808f, At("Jug").x);
		Assert.NotNull(O("Jug").GetComponent<DragJuice>());
	}

	[Fact]
	public void AnotherFlavourRemovesTheEarlierPiecesAndFreesItsButton()
	{
		Start(6);
		Do("tap BtnM3", "tap BtnM2");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Fr3"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Fr2").Length);
		// Choosing flavour 2 after 3 removes every Fr3 piece, adds five Fr2 pieces and swaps which
		// button is enabled.
		Assert.True(On("BtnM3") && !On("BtnM2"));
	}

	[Fact]
	public void DraggedGlassSlidesBack()
	{
		Start(7);
		Do("drag Glass 1 1 5");
		Assert.True(GameManager.Instance.straw1);
		Do("wait 1");
		Near(-1.903949f, At("Glass").y);
	}

	[Fact]
	public void BottleReleasedElsewhereGoesBackAndTheNippleWaitsForIt()
	{
		Start(8);
		Do("wait 1", "drag Bottle 3 3 5", "drag Nipple 0 0 5");
		Near(3.12f, At("Bottle").x);
		Near(3.119058f, At("Arrow").x);
		Near(-2.194197f, At("Nipple").x);
	}

	[Fact]
	public void BasketLeafNeverTakesTheBarBelowZeroAndTheGroundClearsWhatFalls()
	{
		Start(10);
		Do("wait 4");
		for (int i = 0; i < 4 && O("Leaf1") == null; i++)
			Do("wait 1");
		GameObject leaf = O("Leaf1"), apple = O("Apple");
		// A leaf on an empty bar leaves it at 0, and both touched objects are removed.
		Do("touch B Leaf1", "touch Bg Apple");
		Assert.Equal(0f, O("D1").transform.localPosition.y);
		Assert.DoesNotContain(leaf, Engine.Objects);
		Assert.DoesNotContain(apple, Engine.Objects);
	}

	[Fact]
	public void CatcherAndGroundTakeWhatFalls()
	{
		Start(11);
		Do("wait 4");
		// The falling objects are found by the (Clone) suffix that Unity gives instantiated
		// copies.
		GameObject caught = O("t(Clone)"), missed = O("t2(Clone)");
		Do("touch Char t(Clone)", "touch Bg t2(Clone)");
		Assert.DoesNotContain(caught, Engine.Objects);
		Assert.DoesNotContain(missed, Engine.Objects);
	}
}
