/*
 * Each test prepares a save, either with Program.Start alone or with Begin from Play, then drives
 * the game with text commands through Do and checks the scene objects, UI values, PlayerPrefs and
 * console output that result. Do runs every command it gets but returns only the last Run result,
 * because Aggregate ignores the running value. Find goes through GameObject.Find, which skips
 * inactive objects, so Assert.Null(Find(n)) passes whether the object is gone or only hidden.
 * Reassigning PlayerPrefs.path to itself makes the setter reread the file, which is how a test
 * restarts the game on the saved data.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job of JOBS.md, by its number
public class JobTests : Play
{
	/// <summary>
	/// Keys that the first start must create with value 0. There are three general keys, then an
	/// active and a lock key for both weapon and cloth for each of the four characters, 19 in all.
	/// </summary>
	static readonly string[] saveKeys = { "ActivePlayer", "Controller", "Level", "AutoActiveWeapon", "AutoWeaponLock", "AutoActiveCloth", "AutoClothLock", "RocketActiveWeapon", "RocketWeaponLock", "RocketActiveCloth", "RocketClothLock", "ShotgunActiveWeapon", "ShotgunWeaponLock", "ShotgunActiveCloth", "ShotgunClothLock", "SniperActiveWeapon", "SniperWeaponLock", "SniperActiveCloth", "SniperClothLock" };

	[Fact]
	public void Job01_FirstStartWritesTheDefaultSaveAndLeavesAnExistingOne()
	{
		// The Play constructor points PlayerPrefs at a fresh temporary file, so this start sees an
		// empty save.
		Program.Start();
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelLock"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("Sound"));
		Assert.All(saveKeys, k => Assert.True(PlayerPrefs.HasKey(k) && PlayerPrefs.GetInt(k) == 0, k));

		PlayerPrefs.SetInt("Gold", 50);
		// The setter clears the dictionary and reloads it from the file, so Gold 50 survives only
		// because SetInt wrote it out.
		PlayerPrefs.path = PlayerPrefs.path;//Kayitli dosyadan yeniden baslat
		Program.Start();
		Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
	}

	[Fact]
	public void Job02_BannerShowsFromLevelLockTwo()
	{
		Begin(("LevelLock", 1));
		// Output is checked before the second Begin, because the writer keeps everything printed
		// across both starts.
		Assert.DoesNotContain("Ads:", output.ToString());
		Begin(("LevelLock", 2));
		Assert.Contains("Ads: banner loaded", output.ToString());
		Assert.Contains("Ads: banner shown", output.ToString());
	}

	[Fact]
	public void Job03_MenuButtonsOpenTheShopTheStoreAndQuit()
	{
		Program.Start();
		Do("click Rate");
		// The Rate click is seen only through the OpenURL line that the Application stub prints to
		// the captured console.
		Assert.Contains("OpenURL https://play.google.com/store", output.ToString());
		Do("click Play");
		Assert.Equal("2Shop", SceneManager.GetActiveScene().name);
		Do("key Escape");
		// Exit is expected to make Run report false, and that value comes back through Do because
		// it is the last command.
		Assert.False(Do("click Exit"));
	}

	[Fact]
	public void Job04_SoundTogglesAndIsKept()
	{
		Program.Start();
		Do("click Sound");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, PlayerPrefs.GetFloat("Sound"));
		// Volume is set back to 1 by hand, so the restart has to restore 0 from the saved Sound
		// value.
		AudioListener.volume = 1f;
		PlayerPrefs.path = PlayerPrefs.path;//Yeniden baslat
		Program.Start();
		Assert.Equal(0f, AudioListener.volume);
		Assert.NotNull(Find("x"));
		Do("click Sound");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Null(Find("x"));
	}

	[Fact]
	public void Job05_CharactersUnlockByLevelAndOneIsPicked()
	{
		Begin(("LevelLock", 9));
		Do("click Play", "click ShotgunButton");
		// Where keeps the order of the candidate array, so the expected sequence must list the
		// names in that same order.
		Assert.Equal(new[] { "Shotgun", "ShotgunWeapons", "ShotgunStats" }, new[] { "Auto", "Rocket", "Shotgun", "Sniper", "AutoWeapons", "ShotgunWeapons", "AutoStats", "ShotgunStats" }.Where(n => Find(n) != null));
		Assert.Equal("ShotgunSelected", Find("ShotgunButton").GetComponent<Image>().sprite.name);
		Assert.Equal("AutoUnselected", Find("AutoButton").GetComponent<Image>().sprite.name);
		Do("click SniperButton");
		Assert.Null(Find("Sniper"));
		// SniperButton stays locked at LevelLock 9, so the click is expected to be refused and
		// logged, and no Sniper model is shown.
		Assert.Contains("can't press SniperButton", output.ToString());
	}

	[Fact]
	public void Job06_AnOwnedWeaponAndClothArePicked()
	{
		Begin(("AutoWeaponLock", 3), ("AutoClothLock", 2));
		Do("click Play", "click Weapon2");
		// Exactly one of AutoWeapon0 to AutoWeapon9 may be active, and it must be the clicked
		// Weapon2.
		Assert.Equal(new[] { "AutoWeapon2" }, Enumerable.Range(0, 10).Select(i => "AutoWeapon" + i).Where(n => Find(n) != null));
		Assert.Equal(20f, Find("Damage").GetComponent<Slider>().value);
		Do("click Clothes", "click Cloth2", "click Cloth3");
		Assert.Null(Find("AutoWeapons"));
		Assert.Equal("AutoCloth2", Find("Auto").GetComponent<SkinnedMeshRenderer>().material.mainTexture.name);
		// Equality to three decimals, so a float sum near 3.4 still passes.
		Assert.Equal(3.4f, Find("Speed").GetComponent<Slider>().value, 3);
	}

	[Fact]
	public void Job07_AnUpgradeIsBoughtWhileTheGoldLasts()
	{
		Begin(("Gold", 100));
		Do("click Play", "click Upgrade");
		// Prices follow from the gold: the first Auto weapon upgrade costs 100 − 75 = 25, and the
		// second costs 75 − 25 = 50. That leaves 25 gold, which is too little for the next one, so
		// Upgrade turns off.
		Assert.Equal(75, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("75", Find("Gold").GetComponent<Text>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("AutoWeaponLock"));
		Assert.True(Button("Weapon1").interactable);
		Assert.NotNull(Find("AutoWeapon1"));
		Do("click Upgrade");
		Assert.Equal(25, PlayerPrefs.GetInt("Gold"));
		Assert.False(Button("Upgrade").interactable);
	}

	[Fact]
	public void Job08_TheModelTurnsAndTheShopIsLeft()
	{
		Begin(("LevelLock", 3));
		Do("click Play", "axis Mouse X 1", "wait 0.1", "axis Mouse X 0");
		// A w component that is no longer 1 means the Mouse X input turned the model away from the
		// identity rotation.
		Assert.NotEqual(1f, Find("Players").transform.rotation.w);
		Do("click RocketButton", "key Escape");
		Assert.Equal("1Main", SceneManager.GetActiveScene().name);
		// Rocket is the second character in the order Auto, Rocket, Shotgun, Sniper, so its saved
		// index is 1.
		Assert.Equal(1, PlayerPrefs.GetInt("ActivePlayer"));
		Do("click Play", "click Play");
		Assert.Equal("3Levels", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Job09_OpenLevelsArePlayedAndEscapeGoesBack()
	{
		Begin(("LevelLock", 2));
		Do("click Play", "click Play");
		Assert.True(Button("Level3").interactable);
		// LevelLock 2 opens Level1 to Level3, one more than the lock, and leaves Level4 closed.
		Assert.False(Button("Level4").interactable);
		Assert.Equal(new[] { "RoadActive", "RoadActive", "Road" }, new[] { "Road1", "Road2", "Road3" }.Select(n => Find(n).GetComponent<Image>().sprite.name));
		Do("click Level3");
		// The level is saved zero-based, so Level3 is stored as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.NotNull(Find("Level3"));
		Do("key Escape");
		Assert.Equal("2Shop", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Job10_ZombiesComeAsTheLevelSchedulesThem()
	{
		// ActivePlayer 3 picks Sniper, the fourth character.
		Begin(("LevelLock", 5), ("ActivePlayer", 3));//Sniper ilk atisindan once zombilerin ustune cikar
		Do("click Play", "click Play", "click Level6", "axis Vertical 1", "wait 15");
		Assert.Equal(7, Zombies.Count(z => z.name == "Zombie"));
		Assert.Equal(4, Zombies.Count(z => z.name == "FastZombie"));
		Assert.All(Zombies, z => Assert.True(z.transform.position.x < 10f));

		Enemy dead = Zombies.First(z => z.name == "Zombie");
		// The zombie is killed with 100 damage. After the wait, the next spawn of the same prefab
		// is expected to bring that object back instead of making a new one, so the count stays at
		// 7.
		dead.GetDamage(100f, 2);
		Do("wait 1.1");
		SpawnManager spawner = UnityEngine.Object.FindObjectOfType<SpawnManager>();
		spawner.SpawnZombie(spawner.enemies[0].prefab);
		Assert.True(dead.gameObject.activeSelf);//Pooldan geri geldi
		Assert.Equal(7, Zombies.Count(z => z.name == "Zombie"));
	}

	[Fact]
	public void Job11_ThePlayerMovesAndFires()
	{
		Begin(("AutoActiveCloth", 2));
		Do("click Play", "click Play", "click Level1", "axis Vertical 1", "wait 1");
		// Within one decimal this is the same 3.4 that Job06 reads on the Speed slider for Auto
		// cloth 2.
		Assert.Equal(3.4f, Find("Auto").transform.position.y, 1);
		HashSet<Bullet> bullets = new HashSet<Bullet>();
		// Sampling runs for 25 × 0.2 = 5 seconds. The HashSet counts each Bullet instance once, so
		// a reused bullet is not counted twice.
		for (int i = 0; i < 25; i++)
		{
			Do("wait 0.2");
			bullets.UnionWith(UnityEngine.Object.FindObjectsOfType<Bullet>());
		}
		Assert.InRange(bullets.Count, 6, 8);//Havuzdan

		// The second Begin reuses the same save file. It sets Gold back to 0, and ActivePlayer 2
		// picks Shotgun.
		Begin(("ActivePlayer", 2));
		Do("click Play", "click Play", "click Level1", "wait 1.5");
		Assert.Equal(5, UnityEngine.Object.FindObjectsOfType<Bullet>().Length);
	}

	[Fact]
	public void Job12_BulletsHurtZombies()
	{
		Begin();
		Do("click Play", "click Play", "click Level1", "wait 1.2");
		// Single fails unless exactly one zombie has come by this point of Level1.
		Enemy zombie = Zombies.Single();
		zombie.transform.position = new Vector3(4f, 0f, 0f);//Mermilerin hattina
		Do("wait 0.4");
		Assert.NotNull(Find("Blood"));
		Do("wait 1");
		Assert.False(zombie.colliders[1].enabled);
	}

	[Fact]
	public void Job13_ZombiesBreakTheWallAndWalkOn()
	{
		Begin();
		Do("click Play", "click Play", "click Level1", "axis Vertical 1", "wait 20");
		// A value strictly between full and empty shows the wall took damage but still stands.
		Assert.InRange(Find("WallHealth").GetComponent<Slider>().value, 0f, 0.99f);
		Assert.NotEqual("200/200", Find("WallText").GetComponent<Text>().text);
		// Waits up to 30 more seconds, one at a time, until the wall is no longer found.
		for (int i = 0; i < 30 && Find("Wall") != null; i++)
		{
			Do("wait 1");
		}
		Assert.Null(Find("WallHealth"));
		Do("wait 4");
		Assert.All(Zombies, z => Assert.True(z.transform.position.x < -3f));
		Do("wait 3");
		Assert.NotNull(Find("LosePanel"));
		Assert.False(Find("Auto").GetComponent<PlayerControl>().enabled);
	}

	[Fact]
	public void Job14_KillingEveryZombieWinsTheLevel()
	{
		Begin();
		Do("click Play", "click Play", "click Level1", "axis Vertical -1", "wait 1.7");
		// Starts with 1.7 s of downward input, then alternates up and down for 2.3 s each, at most
		// 8 rounds (36.8 s), stopping as soon as WinPanel appears.
		for (int i = 0; i < 8 && Find("WinPanel") == null; i++)
		{
			Do("axis Vertical 1", "wait 2.3", "axis Vertical -1", "wait 2.3");
		}
		Assert.NotNull(Find("WinPanel"));
		Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelLock"));
	}

	[Fact]
	public void Job15_TheNewZombieTutorialHoldsTimeUntilTapped()
	{
		Begin(("LevelLock", 4));
		Do("click Play", "click Play", "click Level5", "wait 3");
		// After 3 s in Level5, time is expected to be frozen with no zombies out until NewZombie
		// is clicked.
		Assert.Equal(0f, Time.timeScale);
		Assert.Empty(Zombies);
		Do("click NewZombie", "wait 1.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(Find("Hint"));
		Assert.NotEmpty(Zombies);
	}
}
