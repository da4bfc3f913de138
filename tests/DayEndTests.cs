/*
 * Tests for the end of a day in the game panel: the bonus, illness and cures, deadlines, the
 * interstitial schedule, the end of trade mode and the info display. Most tests start a run
 * through the title's start button. They then drive the panel by sending its handler names in
 * order through fire, and read the results from hint dialogs, texts and the save.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DayEndTests : GameTest
{
	const string GAME = "Canvas/gamePanel";

	void startGame()
	{
		startScene();
		click("Canvas/titlePanel/start");
	}

	[Fact]
	public void dayEndGivesBonusThenIllnessAlertAndSaves()
	{
		// At dailyBonusLv 2 the day end pays 2 coins. sickChance 1 makes illness certain, so the
		// illness alert must follow the bonus alert.
		FateGearData.fateData.dailyBonusLv = 2;
		PlayerData.sickChance = 1;
		startGame();
		// The handlers run in this order, as the game sends them, within one frame.
		fire(GAME, "nextDay", "updateInfo", "bonusMoneyDialog");

		Assert.Equal(1, PlayerData.instance.days);
		Assert.Equal(2, PlayerData.instance.money);
		// Besides the coins, the day end also adds 0.1 to the currency.
		Assert.Equal(0.1f, GData.money, 3);
		Assert.Equal("Daily bonus: 2 coins", hint());
		string disease = I2.Loc.LocalizationManager.GetTermTranslation(PlayerData.instance.disease.ToString());
		hintOk();
		Assert.Equal("You are ill: " + disease, hint());
		hintOk();
		Assert.Null(hint());
		Assert.Equal("Ill: " + disease, find<Text>(GAME + "/state").text);
		Assert.Equal("Coins: 2", find<Text>(GAME + "/money").text);
		Assert.Equal(1, ES2.Load<int>("pd_days"));
		// The run's day count is saved under both keys, and both must read 1.
		Assert.Equal(1, ES2.Load<int>("dhdjss321"));
	}

	[Fact]
	public void illnessIsCuredByItsMedicineElseTheRunDiesAndIsDeleted()
	{
		startGame();
		PlayerData pd = PlayerData.instance;
		pd.disease = PlayerData.eDisease.fever;
		// Holding the matching medicine, fever is cured at the day end and the medicine is used
		// up.
		pd.inv.Add(CardData.M_FEVER, 1);
		fire(GAME, "nextDay", "bonusMoneyDialog");
		Assert.False(pd.isDie);
		Assert.Equal(PlayerData.eDisease.none, pd.disease);
		Assert.Equal(0, pd.inv.getCount(CardData.M_FEVER));

		// No medicine is held for insanity, so nextDay slows the panel animator to 0.5. The
		// following bonusMoneyDialog ends the run, deletes the save and resets days to 0.
		pd.disease = PlayerData.eDisease.insanity;
		fire(GAME, "nextDay");
		Assert.Equal(0.5f, find<Animator>(GAME).speed);
		fire(GAME, "bonusMoneyDialog");
		Assert.True(active("Canvas/gameOverPanel"));
		Assert.False(ES2.Exists("pd_days"));
		Assert.Equal(0, PlayerData.instance.days);
	}

	[Fact]
	public void normalModeDeadlineKillsWithoutEnoughSSR()
	{
		// With a 60-day limit, going from 58 to 59 is safe. Going from 59 to 60 without WIN_COUNT
		// SSR cards kills the run.
		GData.limitDay = 60;
		PlayerData pd = PlayerData.instance;
		pd.days = 58;
		pd.turnEnd();
		Assert.False(pd.isDie);
		pd.turnEnd();
		Assert.True(pd.isDie);

		pd = new PlayerData { days = 59 };
		// Holding WIN_COUNT SSR cards on the deadline day keeps the run alive and records 60 as
		// maxDays.
		pd.inv.Add(CardData.SSR, GData.WIN_COUNT);
		pd.turnEnd();
		Assert.False(pd.isDie);
		Assert.Equal(60, GData.maxDays);
	}

	[Fact]
	public void interstitialShowsEveryTenthDayToReturningUsersOnly()
	{
		startGame();
		Host.Run(3);
		PlayerData.instance.days = 9;
		// Day 9 becomes day 10, but the player is still new, so no ad is shown and it stays ready.
		fire(GAME, "nextDay", "bonusMoneyDialog");
		Assert.True(RaldabexAD.ins.canShowInterstitialAD());

		// Saving a wallet and reloading it turns the player into a returning user. Day 9 then
		// keeps the ad, and day 10 shows it, so it is no longer ready.
		GData.addMoney(1);
		GData.initMoney();
		PlayerData.instance.days = 8;
		fire(GAME, "nextDay", "bonusMoneyDialog");
		Assert.True(RaldabexAD.ins.canShowInterstitialAD());
		fire(GAME, "nextDay", "bonusMoneyDialog");
		Assert.False(RaldabexAD.ins.canShowInterstitialAD());
	}

	[Fact]
	public void tradeModeEndsOnItsLastDayWithARecordAndGoesToTitle()
	{
		GData.gameMode = UIGameMain.eGameMode.trade;
		GData.tradeModeMaxMoney = 10;
		startGame();
		// Two days before TRADE_MAXDAY the day end gives no hint, and the stock asserted below is
		// set for the next day.
		PlayerData.instance.days = GData.TRADE_MAXDAY - 2;
		PlayerData.instance.money = 50;
		fire(GAME, "nextDay", "bonusMoneyDialog");
		Assert.Null(hint());
		Assert.Equal(10, PlayerData.instance.inv.getCount(0));
		Assert.Equal(2, PlayerData.instance.inv.getCount(4));

		// The last day replaces the old record of 10 with the 50 held, flags the new record and
		// explains the result. Pressing OK then returns to the title.
		fire(GAME, "nextDay", "bonusMoneyDialog");
		Assert.Equal(50, GData.tradeModeMaxMoney);
		Assert.True(active(GAME + "/record/newRecord"));
		Assert.Equal("Trading is over. You made 50 coins.", hint());
		hintOk();
		Assert.True(active("Canvas/titlePanel"));
	}

	[Fact]
	public void dayInfoFollowsTheMode()
	{
		startGame();
		PlayerData.instance.days = 9;
		PlayerData.instance.inv.Add(CardData.SSR, 3);
		fire(GAME, "updateInfo");
		// In normal mode, with 3 SSR held the need shows 97, and on days 9 of the 365-day limit
		// the days field shows 365 - 9 = 356.
		Assert.Equal("97", find<Text>(GAME + "/need/count").text);
		Assert.Equal("356", find<Text>(GAME + "/info/days").text);
		Assert.Equal("Keep some medicine for a bad day.", find<Text>(GAME + "/tip").text);

		GData.gameMode = UIGameMain.eGameMode.trade;
		fire(GAME, "updateInfo");
		Assert.False(active(GAME + "/need"));
		Assert.False(active(GAME + "/tip"));
		// Trade mode hides the need and the tip and shows its own day figure, 11.
		Assert.Equal("11", find<Text>(GAME + "/info/days").text);

		GData.gameMode = UIGameMain.eGameMode.survive;
		fire(GAME, "updateInfo");
		// Survive mode has no deadline and shows 10 for days 9.
		Assert.False(active(GAME + "/info/deadline"));
		Assert.Equal("10", find<Text>(GAME + "/info/days").text);
	}
}
