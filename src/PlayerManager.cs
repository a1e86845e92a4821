using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerManager : MonoBehaviour
{
	public GameObject[] levels;//Her levelin SpawnManager objesi
	public PlayerControl[] players;//Auto, Rocket, Shotgun, Sniper
	public int prize;//Kazaninca verilen altin
	public GameObject winPanel;
	public GameObject losePanel;
	int level;
	PlayerControl player;
	bool finished;

	//Shop'taki formuller
	string[] names = { "Auto", "Rocket", "Shotgun", "Sniper" };
	float[] baseSpeeds = { 3f, 1f, 2f, 4f };
	float[] baseDamages = { 10f, 50f, 10f, 40f };
	float[] levelDamages = { 5f, 10f, 5f, 15f };

	void Start()
	{
		level = PlayerPrefs.GetInt("Level");
		int active = PlayerPrefs.GetInt("ActivePlayer");
		int weapon = PlayerPrefs.GetInt(names[active] + "ActiveWeapon");
		int cloth = PlayerPrefs.GetInt(names[active] + "ActiveCloth");

		levels[level].SetActive(true);//Levelin zombilerini baslat
		player = players[active];
		player.gameObject.SetActive(true);
		player.moveSpeed = baseSpeeds[active] + cloth * 0.2f;
		player.bullet.GetComponent<Bullet>().damage = baseDamages[active] + weapon * levelDamages[active];
	}

	void Update()
	{
		player.SetVertical(CrossPlatformInputManager.GetAxis("Vertical"));
		if (Input.GetKeyDown(KeyCode.Escape))//Gerigit
		{
			SceneManager.LoadScene("2Shop");
		}
	}

	public void GameFinish(bool win)
	{
		if (finished)//Bir kere bitir
		{
			return;
		}
		finished = true;
		if (win)
		{
			PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + prize);
			if (PlayerPrefs.GetInt("LevelLock") == level && level < 24)//Son acik level ise sonrakini ac
			{
				PlayerPrefs.SetInt("LevelLock", level + 1);
			}
			winPanel.SetActive(true);
		}
		else
		{
			player.Die();
			levels[level].GetComponent<SpawnManager>().CancelAll();
			losePanel.SetActive(true);
		}
	}

	void OnTriggerEnter2D(Collider2D other)//Zombi oyuncunun hattina ulasti
	{
		if (other.tag == "Body")
		{
			GameFinish(false);
		}
	}
}
