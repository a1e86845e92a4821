/*
 * Checks the rules the jobs depend on: how upgrade prices grow and stop, the LevelLock values that
 * unlock characters, headshot damage, and how a level's end pays out and unlocks. Each test starts
 * from a save that Begin prepares, then drives the game through Do.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules that the jobs rest on
public class RuleTests : Play
{
	[Fact]
	public void PriceGrowsWithTheLockAndStopsAtMax()
	{
		Begin(("Gold", 1000), ("LevelLock", 3));
		Do("click Play", "click RocketButton");
		Assert.Equal("30", Find("Price").GetComponent<Text>().text);
		Do("click Clothes");
		Assert.Equal("20", Find("Price").GetComponent<Text>().text);
		// The lock stops at 9, so only nine of the ten clicks buy. The cloth prices 20, 40, … 180
		// add up to 20 × 45 = 900, which leaves 100 gold.
		for (int i = 0; i < 10; i++)
		{
			Do("click Upgrade");
		}
		Assert.Equal(9, PlayerPrefs.GetInt("RocketClothLock"));
		Assert.Equal(1000 - 20 * 45, PlayerPrefs.GetInt("Gold"));
		Assert.NotNull(Find("Max"));
		Assert.Null(Find("UpgradeItems"));
		Assert.False(Button("Upgrade").interactable);
		// The Rocket weapon lock is still 0, so on the Weapons tab Upgrade turns on again.
		Do("click Weapons");
		Assert.True(Button("Upgrade").interactable);
	}

	[Theory]
	[InlineData(2, 0)]
	[InlineData(3, 1)]
	[InlineData(8, 1)]
	[InlineData(9, 2)]
	[InlineData(15, 2)]
	[InlineData(16, 3)]
	public void CharactersUnlockAtLevelLockThreeNineAndSixteen(int levelLock, int unlocked)
	{
		Begin(("LevelLock", levelLock));
		Do("click Play");
		Assert.Equal(3 - unlocked, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "Lock"));
	}

	[Fact]
	public void AHeadshotDealsOnePointTwoTimesTheDamage()
	{
		Begin();
		Do("click Play", "click Play", "click Level1", "wait 1.2");
		Bullet bullet = UnityEngine.Object.FindObjectsOfType<Bullet>().First();
		Enemy zombie = Zombies.Single();
		zombie.health = 22f;//Iki govde vurusu 20, iki kafa vurusu 24
		// Each round reactivates the zombie, then hits one collider twice. The zombie should
		// survive two hits on colliders[1] and die from two hits on colliders[0], with death seen
		// as colliders[1] turning off.
		foreach (int part in new[] { 1, 0 })
		{
			zombie.gameObject.SetActive(false);//Pooldan yeniden
			zombie.gameObject.SetActive(true);
			bullet.gameObject.SendMessage("OnTriggerEnter2D", zombie.colliders[part]);
			bullet.gameObject.SendMessage("OnTriggerEnter2D", zombie.colliders[part]);
			Assert.Equal(part == 1, zombie.colliders[1].enabled);
		}
	}

	[Fact]
	public void ALevelEndsOnceAndOnlyTheLastOpenLevelUnlocksTheNext()
	{
		Begin(("LevelLock", 3));
		Do("click Play", "click Play", "click Level1", "axis Vertical 1", "wait 4");
		Enemy[] zombies = Zombies;
		// The level is lost first, so killing every zombie afterwards must not show WinPanel or
		// pay gold.
		UnityEngine.Object.FindObjectOfType<PlayerManager>().GameFinish(false);
		Assert.All(zombies, z => z.GetDamage(100f, 2));
		Assert.NotNull(Find("LosePanel"));
		Assert.Null(Find("WinPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));

		// With LevelLock 3 the last open level is Level4. Winning Level2 pays 100 gold but leaves
		// the lock at 3.
		Do("key Escape", "click Play", "click Level2", "wait 6");
		Assert.All(Zombies, z => z.GetDamage(100f, 2));
		Assert.NotNull(Find("WinPanel"));
		Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelLock"));
	}
}
