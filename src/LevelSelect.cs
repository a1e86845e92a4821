using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelect : MonoBehaviour
{
	public Button[] levels;//Secilen level butonlari
	public Image[] roads;
	public Sprite roadActive;
	void Start()
	{
		int lastLevel = PlayerPrefs.GetInt("LevelLock");

		for (int i = 0; i < levels.Length; i++)//Her butonun index'i
		{
			// Buttons past the saved LevelLock are disabled. Roads are lit only for levels already
			// passed, and no road is lit from index 24 on.
			if (lastLevel < i)//Kilitliyse
			{
				levels[i].interactable = false;//Kapat
			}
			else if (lastLevel > i && i < 24)//Acildiysa, son levelden sonra yol yok
			{
				roads[i].sprite = roadActive;//Active yap
			}
		}
	}
	//Butonlara tiklayinca olan
	public void GoLevel(int i)
	{
		GetComponent<AudioSource>().Play();//Ses ver
		PlayerPrefs.SetInt("Level", i);//Hangi level oldugunu kaydet
		SceneManager.LoadScene("Area");//Levele git
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))//Gerigitme butonu
		{
			SceneManager.LoadScene("2Shop");//Gerigit
		}
	}
}
