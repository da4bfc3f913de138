/*
 * Tests for the game's data layer: card info and prices, upgrade purchases, the encrypted currency
 * save, records, the daily bonus, the purchase and win tags, trait rolls and the gift countdown.
 * Each test runs against the fresh save folder and reset statics that GameTest's constructor sets
 * up. Because of that, a value is seen to be persisted when a new instance or an init call reads
 * it back after the live copy has been cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using I2.Loc;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
	[Fact]
	public void cardsHaveLocalizedNamesTypesAndPrices()
	{
		Assert.Equal("<color=#ff0000>SSR card</color>", CardData.getInfo(CardData.SSR));
		Assert.Equal("Tranquilizer", CardData.getInfo(CardData.M_MIND, false));
		Assert.Equal("C card", CardData.getInfo(CardData.C, false));
		// Id 12 has no card info, so the test expects an empty string rather than an exception.
		Assert.Equal(string.Empty, CardData.getInfo(12));
		Assert.Equal(new[] { CardData.B, CardData.R, CardData.A }, new[] { 4, 5, 6 }.Select(id => new CardData(id).type));
		Assert.Equal(new[] { false, false, true }, new[] { 4, 5, 11 }.Select(id => new CardData(id).canSell));
		Assert.Equal(15, CardData.basePriceDc[CardData.M_MIND]);
		// Trade prices fall as the card id rises: id 0 must trade higher than id 4.
		Assert.True(CardData.baseTradeDc[0] > CardData.baseTradeDc[4]);
	}

	[Fact]
	public void upgradeIsBoughtWithCurrencyAndSaved()
	{
		// The wallet starts at 0. 15 covers the first daily upgrade, which costs 10 and leaves 5
		// (15 - 10 = 5). The next level costs more than 5, so the second call fails and takes
		// nothing.
		GData.addMoney(15);
		Assert.True(FateGearData.fateData.lvUpDaily());
		Assert.Equal(5, GData.money);
		// A fresh FateGearData reads its levels from the save, so seeing 1 here proves the upgrade
		// was written to disk.
		Assert.Equal(1, new FateGearData().daily);
		Assert.False(FateGearData.fateData.lvUpDaily());
		Assert.Equal(5, GData.money);
		Assert.Equal(1, new FateGearData().dailyBonusLv);
	}

	[Fact]
	public void lastUpgradeLevelCannotBeBought()
	{
		GData.addMoney(10000);
		// Setting medicLv to the last index of medicAry leaves no further level, so the call must
		// refuse and the 10000 must stay untouched.
		FateGearData.fateData.medicLv = FateGearData.fateData.medicAry.Length - 1;
		Assert.False(FateGearData.fateData.lvUpMedic());
		Assert.Equal(10000, GData.money);
	}

	[Fact]
	public void currencyIsSavedEncryptedRestoredAndAnnounced()
	{
		int changes = 0;
		MsgCenter.instance.addListener(GData.FATESAND_CHANGE, msg => changes++);
		// In an empty save folder initMoney finds no saved wallet, which marks the player as a new
		// user.
		GData.initMoney();
		Assert.True(GData.newUser);
		GData.addMoney(1.25f);
		GData.addMoney(0.1f);
		// Each addMoney call announces FATESAND_CHANGE once, so two additions give two
		// notifications.
		Assert.Equal(2, changes);
		// fixMoney is the display form: 1.25 + 0.1 = 1.35, shown as "1.4".
		Assert.Equal("1.4", GData.fixMoney);
		string saved = Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "ytyqwyeic")));
		// The saved file is read as raw bytes and must not contain the string asserted below.
		Assert.DoesNotContain("qqweerrttyy", saved);

		// Clearing moneyAry drops the balance to 0, which shows money is computed from that list.
		// The second initMoney must then restore 1.35 from disk and clear newUser.
		GData.moneyAry.Clear();
		Assert.Equal(0, GData.money);
		GData.initMoney();
		Assert.False(GData.newUser);
		Assert.Equal(1.35f, GData.money, 4);
	}

	[Fact]
	public void recordsAreSavedAndRestoredAndSurviveBestIsItsOwn()
	{
		// This first call runs in normal mode, so 12 is stored as maxDays.
		GData.updateMaxDay(12);
		GData.gameMode = UIGameMain.eGameMode.survive;
		GData.updateMaxDay(30);
		// In survive mode the record keeps its higher value: 30 survives the later 20. That record
		// is kept apart from maxDays, which stays 12.
		GData.updateMaxDay(20);
		GData.tradeModeMaxMoney = 77;
		GData.save();
		GData.maxDays = GData.surviveModeMaxDay = GData.tradeModeMaxMoney = 0;
		GData.init();
		Assert.Equal(12, GData.maxDays);
		Assert.Equal(30, GData.surviveModeMaxDay);
		Assert.Equal(77, GData.tradeModeMaxMoney);
	}

	[Fact]
	public void dailyBonusComesOncePerDayUnlessConfigForcesIt()
	{
		GameConfig config = new GameObject("GameConfig").AddComponent<GameConfig>();
		Assert.True(GData.dailyBonus());
		Assert.False(GData.dailyBonus());
		// Writing yesterday's ticks under this key makes the bonus due again. A date two days
		// ahead makes it not due, until config.newDay forces it.
		ES2.Save(DateTime.Now.AddDays(-1).Ticks, "ddlyakl421");
		Assert.True(GData.dailyBonus());
		ES2.Save(DateTime.Now.AddDays(2).Ticks, "ddlyakl421");
		Assert.False(GData.dailyBonus());
		config.newDay = true;
		Assert.True(GData.dailyBonus());
	}

	[Fact]
	public void purchaseAndWinTagsAreSaved()
	{
		GData.openTagIAP();
		// hasIAP is zeroed by hand so that only the saved tag can bring it back to 1 through init.
		GData.hasIAP = 0;
		GData.init();
		Assert.Equal(1, GData.hasIAP);

		Assert.False(GData.hasGameWin());
		GData.tagGameWin();
		Assert.True(GData.hasGameWin());
		Assert.False(GData.hasHardModeWin());
		// A win with the 60-day limit also sets the hard-mode tag. A later win under the normal
		// limit must not clear it.
		GData.limitDay = GData.MAXDAY_60;
		GData.tagGameWin();
		Assert.True(GData.hasHardModeWin());
		GData.limitDay = GData.MAXDAY;
		GData.tagGameWin();
		Assert.True(GData.hasHardModeWin());
	}

	[Fact]
	public void traitsRollFiveDistinctOnesWithDescriptions()
	{
		// Traits are rolled at random, so twenty rolls are checked. Each roll must give five
		// distinct traits, never pair STRONG with WEAK_BODY, and give every trait a translated
		// description.
		for (int i = 0; i < 20; i++)
		{
			GeniusDc genius = new GeniusDc();
			Assert.Equal(5, genius.list.Distinct().Count());
			Assert.False(genius.list.Contains(GeniusDc.STRONG) && genius.list.Contains(GeniusDc.WEAK_BODY));
			Assert.All(genius.list, g => Assert.NotNull(LocalizationManager.GetTermTranslation(genius.getGeniusInfoKey(g))));
		}
		// Building from a saved list skips the roll. The cost, chance and bonus values asserted
		// below are the combined effect of these five traits.
		GeniusDc loaded = new GeniusDc(new List<string> { GeniusDc.FAT, GeniusDc.NINJA, GeniusDc.GREED, GeniusDc.BORN_SEA, GeniusDc.COLLECTOR });
		Assert.Equal(1, loaded.hpcost);
		Assert.Equal(0, loaded.watercost);
		Assert.Equal(5, loaded.waterChance);
		Assert.Equal(28, loaded.moneyBonus);
		Assert.True(loaded.isCollector);
		Assert.Equal("g_weak body_d", loaded.getGeniusInfoKey(GeniusDc.WEAK_BODY));
	}

	[Fact]
	public void giftCountdownRunsEndsAndMovesToTheNextType()
	{
		GameConfig config = new GameObject("GameConfig").AddComponent<GameConfig>();
		TimeR timer = new TimeR();
		timer.DoStartTime();
		// 5.3 s into the countdown: 120 - 5.3 = 114.7 s remain, which displays as "01 : 54", and
		// SaveTime stores that 114.7.
		Host.Run(5.3f);
		Assert.Equal("01 : 54", timer.m_Update());
		timer.SaveTime();
		Assert.Equal(114.7f, PlayerData.instance.GetTimeData(), 1);
		// Cutting 200 s from the 114.7 left ends the countdown; after the next updates the display
		// reads "X 1" and the gift bag is ready.
		timer.ReduceTime(200);
		timer.m_Update();
		Assert.Equal("X 1", timer.m_Update());
		Assert.True(timer.IsGetGiftbag);

		// A saved second left on TimeType.One runs out within the 2 s, and the two updates move
		// the timer on to TimeType.A with a fresh 120 s.
		PlayerData.instance.SaveTime(1, TimeType.One);
		timer = new TimeR();
		timer.DoStartTime();
		Host.Run(2);
		timer.m_Update();
		timer.m_Update();
		Assert.Equal(TimeType.A, timer.GetTimeType);
		Assert.Equal(120, timer.CurTime);
		Assert.False(timer.IsGetGiftbag);

		// With quickGift set on the config, a new timer's duration drops to 5.
		config.quickGift = true;
		Assert.Equal(5, new TimeR().Duration);
	}
}
