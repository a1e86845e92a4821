// The four scenes, built as their scene assets would hold them: the project's own components, their
// Inspector values and the buttons wired to the scripts' public methods. Sprites, textures and clips are
// blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Scenes
{
	static readonly string[] characterNames = { "Auto", "Rocket", "Shotgun", "Sniper" };

	public static void Register()
	{
		SceneManager.builders["1Main"] = BuildMain;
		SceneManager.builders["2Shop"] = BuildShop;
		SceneManager.builders["3Levels"] = BuildLevels;
		SceneManager.builders["Area"] = BuildArea;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, 0f);
		return g;
	}

	static Button MakeButton(string name, UnityAction onClick, GameObject parent = null)
	{
		Button button = Make(name, parent).AddComponent<Button>();
		button.onClick.AddListener(onClick);
		return button;
	}

	static T[] Many<T>(int count, Func<int, T> make) => Enumerable.Range(0, count).Select(make).ToArray();

	// As the Inspector sets a field or calls a method by its name
	static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

	static UnityAction Call(object target, string method, int argument) => () => target.GetType().GetMethod(method).Invoke(target, new object[] { argument });

	static void BuildMain()
	{
		Main main = Make("Main").AddComponent<Main>();
		main.gameObject.AddComponent<AudioSource>();
		SoundManager sound = Make("SoundManager").AddComponent<SoundManager>();
		sound.x = Make("x", MakeButton("Sound", sound.ChangeSound).gameObject);
		Make("Ads").AddComponent<Ads>().adUnitId = "ca-app-pub-0000000000000000/0000000000";
		MakeButton("Play", main.GoShop);
		MakeButton("Exit", main.ExitGame);
		MakeButton("Rate", () => main.OpenGoogle("https://play.google.com/store"));
	}

	static void BuildShop()
	{
		Shop shop = Make("Shop").AddComponent<Shop>();
		shop.gameObject.AddComponent<AudioSource>();
		GameObject players = Make("Players");
		shop.characters = new GameObject[4];
		shop.charRenders = new SkinnedMeshRenderer[4];
		shop.weaponsPanels = new GameObject[4];
		shop.clothesPanels = new GameObject[4];
		shop.enableButtons = new Image[4];
		shop.enableSprites = new Sprite[8];
		shop.damageSliders = new Slider[4];
		shop.speedSliders = new Slider[4];
		shop.locks = new GameObject[3];
		for (int c = 0; c < 4; c++)
		{
			string n = characterNames[c];
			string field = n.ToLower();
			int character = c;
			shop.characters[c] = Make(n, players);
			shop.charRenders[c] = shop.characters[c].AddComponent<SkinnedMeshRenderer>();
			Set(shop, field + "Weapons", Many(10, i => Make(n + "Weapon" + i, shop.characters[character])));
			Set(shop, field + "Clothes", Many(10, i => new Texture { name = n + "Cloth" + i }));

			shop.weaponsPanels[c] = Make(n + "Weapons");
			shop.clothesPanels[c] = Make(n + "Clothes");
			Set(shop, field + "WeaponButtons", Many(10, i => MakeButton("Weapon" + i, Call(shop, "Set" + n + "Weapon", i), shop.weaponsPanels[character])));
			Set(shop, field + "ClothButtons", Many(10, i => MakeButton("Cloth" + i, Call(shop, "Set" + n + "Cloth", i), shop.clothesPanels[character])));
			shop.clothesPanels[c].SetActive(false);

			Button enable = MakeButton(n + "Button", () => shop.EnableCharacter(character));
			shop.enableButtons[c] = enable.gameObject.AddComponent<Image>();
			shop.enableSprites[c] = new Sprite { name = n + "Selected" };
			shop.enableSprites[c + 4] = new Sprite { name = n + "Unselected" };
			if (c > 0)
			{
				shop.locks[c - 1] = Make("Lock", enable.gameObject);//Butonun ustunde
			}

			GameObject stats = Make(n + "Stats");
			shop.damageSliders[c] = Make("Damage", stats).AddComponent<Slider>();
			shop.speedSliders[c] = Make("Speed", stats).AddComponent<Slider>();
		}
		shop.goldText = Make("Gold").AddComponent<Text>();
		shop.upgradeButton = MakeButton("Upgrade", shop.Upgrade);
		shop.upgradeItems = Make("UpgradeItems", shop.upgradeButton.gameObject);
		shop.upgradePrice = Make("Price", shop.upgradeItems).AddComponent<Text>();
		shop.maxed = Make("Max", shop.upgradeButton.gameObject);
		MakeButton("Weapons", () => shop.OpenClothes(false));
		MakeButton("Clothes", () => shop.OpenClothes(true));
		MakeButton("Play", shop.GoLevel);
	}

	static void BuildLevels()
	{
		LevelSelect select = Make("LevelSelect").AddComponent<LevelSelect>();
		select.gameObject.AddComponent<AudioSource>();
		select.roadActive = new Sprite { name = "RoadActive" };
		select.levels = Many(25, i => MakeButton("Level" + (i + 1), () => select.GoLevel(i)));
		select.roads = Many(24, i =>
		{
			Image road = Make("Road" + (i + 1)).AddComponent<Image>();
			road.sprite = new Sprite { name = "Road" };
			return road;
		});
	}

	static void BuildArea()
	{
		GameObject controller = Make("GameController");
		controller.tag = "GameController";
		controller.AddComponent<BloodManager>().effects = new[] { Effect("Blood"), Effect("BigBlood") };

		Wall wall = Make("Wall", null, -3f, -1f).AddComponent<Wall>();
		wall.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 9f);
		wall.totalHealth = 200f;
		wall.healthSlider = Make("WallHealth").AddComponent<Slider>();
		wall.healthSlider.gameObject.SetActive(false);
		wall.healthText = Make("WallText").AddComponent<Text>();

		PlayerManager manager = Make("PlayerManager", null, -7f, 0f).AddComponent<PlayerManager>();
		manager.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 20f);//Oyuncunun hatti
		manager.prize = 100;
		manager.winPanel = Make("WinPanel");
		manager.losePanel = Make("LosePanel");
		manager.winPanel.SetActive(false);
		manager.losePanel.SetActive(false);

		RuntimeAnimatorController animator = new RuntimeAnimatorController();
		animator.AddState("Shooting", "Shoot", new PlayerAttack());
		float[] shootTimes = { 0.3f, 1.5f, 1f, 1.2f };
		float[] bulletSpeeds = { 15f, 8f, 12f, 25f };
		manager.players = Many(4, c =>
		{
			GameObject player = Make(characterNames[c], null, -8f, 0f);
			player.AddComponent<Rigidbody2D>();
			player.AddComponent<AudioSource>();
			player.AddComponent<Animator>().runtimeAnimatorController = animator;
			PlayerControl control = player.AddComponent<PlayerControl>();
			control.shootTime = shootTimes[c];
			control.shootGun = c == 2;
			control.shootPoint = Make("ShootPoint", player, 1f, 0.3f).transform;
			control.muzzle = Make("Muzzle", player, 1f, 0.3f).AddComponent<ParticleSystem>();
			control.dieSound = new AudioClip { name = "Die" };
			control.shootSounds = new[] { new AudioClip { name = "Shot" } };

			control.bullet = Make(characterNames[c] + "Bullet");
			control.bullet.AddComponent<Rigidbody2D>();
			control.bullet.AddComponent<CircleCollider2D>().radius = 0.2f;
			Bullet bullet = control.bullet.AddComponent<Bullet>();
			bullet.speed = bulletSpeeds[c];
			bullet.disableTime = 2f;
			bullet.hitEffect = c == 1 ? 1 : 0;
			control.bullet.SetActive(false);
			player.SetActive(false);
			return control;
		});

		GameObject[] zombies = { Zombie("Zombie", 30f, 1f), Zombie("FastZombie", 20f, 2f), Zombie("BigZombie", 100f, 0.6f) };
		manager.levels = Many(25, l =>
		{
			GameObject level = Make("Level" + (l + 1));
			SpawnManager spawner = level.AddComponent<SpawnManager>();
			spawner.manager = manager;
			int kinds = l < 4 ? 1 : l < 9 ? 2 : 3;//Yeni zombiler 5. ve 10. levelde gelir
			spawner.enemies = Many(kinds, k => new EnemyData { prefab = zombies[k], beforeSpawn = 1f + 3f * k, count = 2 + l / (k + 1), timeBetween = 1f });
			if (l == 4 || l == 9)
			{
				NewZombie tutorial = Make("NewZombie", level).AddComponent<NewZombie>();
				tutorial.newObje = true;
				tutorial.enableObje = true;
				tutorial.newObject = Make("Hint", level);
				tutorial.newObject.SetActive(false);
				tutorial.gameObject.AddComponent<Button>().onClick.AddListener(tutorial.DisableObject);
			}
			level.SetActive(false);
			return level;
		});
	}

	static GameObject Effect(string name)
	{
		GameObject effect = Make(name);
		effect.AddComponent<ParticleSystem>();
		effect.AddComponent<Disabler>().timer = 0.5f;
		effect.SetActive(false);
		return effect;
	}

	static GameObject Zombie(string name, float health, float speed)
	{
		GameObject zombie = Make(name, null, 10f, 0f);
		zombie.AddComponent<Rigidbody2D>();
		zombie.AddComponent<Animator>();
		Enemy enemy = zombie.AddComponent<Enemy>();
		enemy.health = health;
		enemy.speed = speed;
		enemy.damage = 10f;
		enemy.hitTime = 1f;
		enemy.deathTime = 1f;
		enemy.colliders = new[] { Part(zombie, "Head", "HeadShot", 0f, 0.8f, 0.6f, 0.4f), Part(zombie, "Body", "Body", 0f, 0f, 0.8f, 1.2f), Part(zombie, "Activator", "Untagged", -0.6f, 0f, 0.2f, 0.2f) };
		enemy.activator = enemy.colliders[2].gameObject;
		zombie.SetActive(false);
		return zombie;
	}

	static Collider2D Part(GameObject zombie, string name, string tag, float x, float y, float width, float height)
	{
		GameObject part = Make(name, zombie, x, y);
		part.tag = tag;
		BoxCollider2D collider = part.AddComponent<BoxCollider2D>();
		collider.size = new Vector2(width, height);
		return collider;
	}
}
