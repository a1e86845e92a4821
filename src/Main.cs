using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Main : MonoBehaviour
{
	/// <summary>
	/// The "Gold" key marks a first run. Defaults are written only when it is missing, so any key
	/// added here later gets no default on existing saves.
	/// </summary>
	void Start()
	{
		//Nothing Saved(First Start)-Set Default
		if (!PlayerPrefs.HasKey("Gold"))//Eger oyuncu ilk defa giriyorsa(Bu key daha kayitli degilse)
		{
			//DEFAULT SETTINGS
			PlayerPrefs.SetInt("ActivePlayer", 0);
			PlayerPrefs.SetInt("Controller", 0);

			PlayerPrefs.SetInt("Gold", 0);
			PlayerPrefs.SetInt("Level", 0);
			PlayerPrefs.SetInt("LevelLock", 0);

			// Volume is stored as a float; 1 means sound on.
			PlayerPrefs.SetFloat("Sound", 1f);

			PlayerPrefs.SetInt("AutoActiveWeapon", 0);
			PlayerPrefs.SetInt("AutoWeaponLock", 0);
			PlayerPrefs.SetInt("AutoActiveCloth", 0);
			PlayerPrefs.SetInt("AutoClothLock", 0);

			PlayerPrefs.SetInt("RocketActiveWeapon", 0);
			PlayerPrefs.SetInt("RocketWeaponLock", 0);
			PlayerPrefs.SetInt("RocketActiveCloth", 0);
			PlayerPrefs.SetInt("RocketClothLock", 0);

			PlayerPrefs.SetInt("ShotgunActiveWeapon", 0);
			PlayerPrefs.SetInt("ShotgunWeaponLock", 0);
			PlayerPrefs.SetInt("ShotgunActiveCloth", 0);
			PlayerPrefs.SetInt("ShotgunClothLock", 0);

			PlayerPrefs.SetInt("SniperActiveWeapon", 0);
			PlayerPrefs.SetInt("SniperWeaponLock", 0);
			PlayerPrefs.SetInt("SniperActiveCloth", 0);
			PlayerPrefs.SetInt("SniperClothLock", 0);
		}

		int lastLevel = PlayerPrefs.GetInt("LevelLock");//Kaldigi son level

		// Ads start at LevelLock 2. This needs an object named "Ads" with an Ads component in the
		// scene, or Find returns null and the call throws.
		if (lastLevel > 1)//Reklam ilk levelden sonra baslasin
		{
			GameObject.Find("Ads").GetComponent<Ads>().Show();//Reklami goster
		}
	}

	public void GoShop()
	{
		GetComponent<AudioSource>().Play();//Ses ver
		SceneManager.LoadScene("2Shop");//Dukkana git
	}
	public void ExitGame()
	{
		Application.Quit();//Kapat
	}
	public void OpenGoogle(string s)//Buton google linklerine
	{
		Application.OpenURL(s);
	}
}
