using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Holds shop state for four characters, indexed 0 auto, 1 rocket, 2 shotgun, 3 sniper. For each
/// one, "Active" is the selected item and "Lock" is the highest unlocked index, from 0 to 9.
/// Per-character arrays must keep that order.
/// </summary>
public class Shop : MonoBehaviour
{
	//PRIVATE
	int activePlayer;
	int gold;
	int price;//Kac alinacagi

	//Weapons and Clothes
	//AUTO RIFLE
	[Header("WEAPON-COSTUME")]
	private int autoActiveWeapon;
	private int autoWeaponLock;
	private int autoActiveCloth;
	private int autoClothLock;
	public GameObject[] autoWeapons;
	public Texture[] autoClothes;
	//ROCKET LAUNCHER
	[Space(5)]
	private int rocketActiveWeapon;
	private int rocketWeaponLock;
	private int rocketActiveCloth;
	private int rocketClothLock;
	public GameObject[] rocketWeapons;
	public Texture[] rocketClothes;
	//SHOTGUN
	[Space(5)]
	private int shotgunActiveWeapon;
	private int shotgunWeaponLock;
	private int shotgunActiveCloth;
	private int shotgunClothLock;
	public GameObject[] shotgunWeapons;
	public Texture[] shotgunClothes;
	//SNIPER
	[Space(5)]
	private int sniperActiveWeapon;
	private int sniperWeaponLock;
	private int sniperActiveCloth;
	private int sniperClothLock;
	public GameObject[] sniperWeapons;
	public Texture[] sniperClothes;

	//Karakterler(Ortada duran player parents)
	[Header("CHARACTERS")]
	public GameObject[] characters;
	public SkinnedMeshRenderer[] charRenders;
	Transform playersParent;

	//Upgrade paneli
	[Header("INTERFACE")]
	public GameObject[] weaponsPanels;
	public GameObject[] clothesPanels;
	bool clothesOpen;
	public Image[] enableButtons;//Selectlenmis buton
	public Sprite[] enableSprites;//Secilmis-Secilmemis
	//Sliderlar
	public Slider[] damageSliders;//Damage
	public Slider[] speedSliders;//Speed
	public GameObject[] locks;//Karakter kilitleri
	//Upgrade butonu
	[Header("UPGRADE")]
	//Para ve harcanilan miktar yazisi
	public Text goldText;
	public Button upgradeButton;
	public Text upgradePrice;
	public GameObject upgradeItems;//Upgrade icin alinan miktar ve para eliyle beraber objesi
	public GameObject maxed;//Tamamlandi fotosu

	//Butonlar
	[Header("BUTTONS")]
	//AUTO
	public Button[] autoWeaponButtons;
	public Button[] autoClothButtons;
	//ROCKET
	public Button[] rocketWeaponButtons;
	public Button[] rocketClothButtons;
	//SHOTGUN
	public Button[] shotgunWeaponButtons;
	public Button[] shotgunClothButtons;
	//SNIPER
	public Button[] sniperWeaponButtons;
	public Button[] sniperClothButtons;




	float rotateSensivity = 500f;//Modeli dondurmek icin hassasiyet

	void Start()
	{
		// Resets time scale in case the shop is entered from a paused level.
		Time.timeScale = 1f;//Eger oyun ici dukkanla karsilasilirsa pausedan degil de son leveldeki pause durumunda kalir bunu onlemek icin

		//Karakterleri kalinan levele gore unlockla
		int lastLevel = PlayerPrefs.GetInt("LevelLock");//Kalinan leveli al
		// The thresholds mean rocket opens at LevelLock 3, shotgun at 9 and sniper at 16.
		if (lastLevel > 2) locks[0].SetActive(false);//Bu leveldeyse Rocketi unlockla
		if (lastLevel > 8) locks[1].SetActive(false);//Bu leveldeyse Shotgunu unlockla
		if (lastLevel > 15) locks[2].SetActive(false);//Bu leveldeyse Snipearu unlockla


		//PREFS
		//Aktif karakter, para
		activePlayer = PlayerPrefs.GetInt("ActivePlayer");
		gold = PlayerPrefs.GetInt("Gold");


		//Silahlar
		autoActiveWeapon = PlayerPrefs.GetInt("AutoActiveWeapon");
		autoWeaponLock = PlayerPrefs.GetInt("AutoWeaponLock");
		autoActiveCloth = PlayerPrefs.GetInt("AutoActiveCloth");
		autoClothLock = PlayerPrefs.GetInt("AutoClothLock");

		rocketActiveWeapon = PlayerPrefs.GetInt("RocketActiveWeapon");
		rocketWeaponLock = PlayerPrefs.GetInt("RocketWeaponLock");
		rocketActiveCloth = PlayerPrefs.GetInt("RocketActiveCloth");
		rocketClothLock = PlayerPrefs.GetInt("RocketClothLock");

		shotgunActiveWeapon = PlayerPrefs.GetInt("ShotgunActiveWeapon");
		shotgunWeaponLock = PlayerPrefs.GetInt("ShotgunWeaponLock");
		shotgunActiveCloth = PlayerPrefs.GetInt("ShotgunActiveCloth");
		shotgunClothLock = PlayerPrefs.GetInt("ShotgunClothLock");

		sniperActiveWeapon = PlayerPrefs.GetInt("SniperActiveWeapon");
		sniperWeaponLock = PlayerPrefs.GetInt("SniperWeaponLock");
		sniperActiveCloth = PlayerPrefs.GetInt("SniperActiveCloth");
		sniperClothLock = PlayerPrefs.GetInt("SniperClothLock");


		//Karakter transformlari
		playersParent = characters[0].transform.parent;

		//Baslatilan degerleri ayarla(active character, unlocklar, para, degerler)
		EnableCharacter(activePlayer);//Karakteri aktif et

		// Fixed at four, so the weapon arrays for all four characters must be assigned.
		for (int i = 0; i < 4; i++)//4 karakter oldugu icin ilk etapta hangi aktifse atamak icin
		{
			EnableWeapon(i);//Aktiflik
		}

		//Butonlar
		CheckUpgradeButtons(autoWeaponButtons, autoWeaponLock);
		CheckUpgradeButtons(autoClothButtons, autoClothLock);
		SetAutoCloth(autoActiveCloth);

		CheckUpgradeButtons(rocketWeaponButtons, rocketWeaponLock);
		CheckUpgradeButtons(rocketClothButtons, rocketClothLock);
		SetRocketCloth(rocketActiveCloth);

		CheckUpgradeButtons(shotgunWeaponButtons, shotgunWeaponLock);
		CheckUpgradeButtons(shotgunClothButtons, shotgunClothLock);
		SetShotgunCloth(shotgunActiveCloth);

		CheckUpgradeButtons(sniperWeaponButtons, sniperWeaponLock);
		CheckUpgradeButtons(sniperClothButtons, sniperClothLock);
		SetSniperCloth(sniperActiveCloth);

		//Para
		goldText.text = gold.ToString();
		//Fiyat
		SetPrice();

		//Hasar slider degerleri
		damageSliders[0].value = autoActiveWeapon * 5 + 10;
		// These lines must match the formulas in the Set*Weapon methods, e.g. a rocket at level 3
		// shows 80.
		damageSliders[1].value = rocketActiveWeapon * 10 + 50;
		damageSliders[2].value = shotgunActiveWeapon * 5 + 10;
		damageSliders[3].value = sniperActiveWeapon * 15 + 40;
	}




	//Upgrade butonu
	public void Upgrade()
	{
		// Gold is not checked here. Buying relies on SetPrice having disabled the button when gold
		// is below price, and UpgradeItem charges the price from the last SetPrice for this
		// character and tab.
		switch (activePlayer)//Hangi karakterde ise o karakterin yapabilecegini yap
		{
			case 0://AUTO
				// The cap of 9 lets the increment reach index 9, so each button array needs at
				// least ten entries.
				if (clothesOpen && autoClothLock < 9)//Clothes sekmesi aciksa(Kaplamalar yukseltiyorsan)
				{
					// Charging must come before the increment, because the price was computed from
					// the old lock.
					UpgradeItem();//Yukselt
					autoClothLock++;//Son unlocklanani(yukselttigimizi) arttir
					PlayerPrefs.SetInt("AutoClothLock", autoClothLock);//Kaydet

					autoClothButtons[autoClothLock].interactable = true;//Unlocklanmis butonu active et
					// A newly bought item becomes the selected one.
					SetAutoCloth(autoClothLock);//Kaplamayi da yukselttigi icin ona da gonder
					SetPrice();//Fiyati tekrardan ayarla
				}
				else if (!clothesOpen && autoWeaponLock < 9)//Tam tersi Weapons
				{
					UpgradeItem();
					autoWeaponLock++;
					PlayerPrefs.SetInt("AutoWeaponLock", autoWeaponLock);

					autoWeaponButtons[autoWeaponLock].interactable = true;
					SetAutoWeapon(autoWeaponLock);
					SetPrice();
				}
				break;
			case 1://ROCKET
				if (clothesOpen && rocketClothLock < 9)
				{
					UpgradeItem();
					rocketClothLock++;
					PlayerPrefs.SetInt("RocketClothLock", rocketClothLock);

					rocketClothButtons[rocketClothLock].interactable = true;
					SetRocketCloth(rocketClothLock);
					SetPrice();
				}
				else if (!clothesOpen && rocketWeaponLock < 9)
				{
					UpgradeItem();
					rocketWeaponLock++;
					PlayerPrefs.SetInt("RocketWeaponLock", rocketWeaponLock);

					rocketWeaponButtons[rocketWeaponLock].interactable = true;
					SetRocketWeapon(rocketWeaponLock);
					SetPrice();
				}
				break;
			case 2://SHOTGUN
				if (clothesOpen && shotgunClothLock < 9)
				{
					UpgradeItem();
					shotgunClothLock++;
					PlayerPrefs.SetInt("ShotgunClothLock", shotgunClothLock);

					shotgunClothButtons[shotgunClothLock].interactable = true;
					SetShotgunCloth(shotgunClothLock);
					SetPrice();
				}
				else if (!clothesOpen && shotgunWeaponLock < 9)
				{
					UpgradeItem();
					shotgunWeaponLock++;
					PlayerPrefs.SetInt("ShotgunWeaponLock", shotgunWeaponLock);

					shotgunWeaponButtons[shotgunWeaponLock].interactable = true;
					SetShotgunWeapon(shotgunWeaponLock);
					SetPrice();
				}
				break;
			case 3://SNIPER
				if (clothesOpen && sniperClothLock < 9)
				{
					UpgradeItem();
					sniperClothLock++;
					PlayerPrefs.SetInt("SniperClothLock", sniperClothLock);

					sniperClothButtons[sniperClothLock].interactable = true;
					SetSniperCloth(sniperClothLock);
					SetPrice();
				}
				else if (!clothesOpen && sniperWeaponLock < 9)
				{
					UpgradeItem();
					sniperWeaponLock++;
					PlayerPrefs.SetInt("SniperWeaponLock", sniperWeaponLock);

					sniperWeaponButtons[sniperWeaponLock].interactable = true;
					SetSniperWeapon(sniperWeaponLock);
					SetPrice();
				}
				break;
		}
	}
	//Unlocklar
	void CheckUpgradeButtons(Button[] b, int l)
	{
		for (int i = 0; i < b.Length; i++)//Buton boyutu kadar
		{
			// The button at the lock itself stays enabled, e.g. lock 1 disables index 2 onward.
			if (i > l)//Bu locktan buyukse(Sonumdan sonraki ship mesela - lock1 ve ship4)
			{
				b[i].interactable = false;//Kapat
			}
		}
	}




	void Update()
	{
		// Scaling by deltaTime keeps the turning speed frame-rate independent.
		playersParent.Rotate(new Vector3(0f, -CrossPlatformInputManager.GetAxis("Mouse X"), 0f) * Time.deltaTime * rotateSensivity);//Player'i orta objesinden totasyon ile cevir

		if (Input.GetKeyDown(KeyCode.Escape))//Escape ile geri git(Mouse ile ekranda geri butonu eklemeye sicak bakmadim + mobilde zaten android escape tusu denk dusuyor)
		{
			// Selections reach PlayerPrefs only here and in GoLevel. Gold and locks are saved at
			// purchase time.
			SavePlayerPrefs();//Kaydet
			SceneManager.LoadScene("1Main");//Gidis
		}
	}

	//Secilen silah ve kaplamalari kaydet
	void SavePlayerPrefs()
	{
		PlayerPrefs.SetInt("ActivePlayer", activePlayer);
		PlayerPrefs.SetInt("AutoActiveWeapon", autoActiveWeapon);
		PlayerPrefs.SetInt("AutoActiveCloth", autoActiveCloth);

		PlayerPrefs.SetInt("RocketActiveWeapon", rocketActiveWeapon);
		PlayerPrefs.SetInt("RocketActiveCloth", rocketActiveCloth);

		PlayerPrefs.SetInt("ShotgunActiveWeapon", shotgunActiveWeapon);
		PlayerPrefs.SetInt("ShotgunActiveCloth", shotgunActiveCloth);

		PlayerPrefs.SetInt("SniperActiveWeapon", sniperActiveWeapon);
		PlayerPrefs.SetInt("SniperActiveCloth", sniperActiveCloth);
	}




	//DUKKAN BUTONLARI KODLARI
	//Karakter degistir
	public void EnableCharacter(int number)
	{
		// activePlayer is set first because the loop and SetPrice both read it.
		activePlayer = number;//Secilen karakter(diger karakter butonlarda yapmaya gerek kalmasin diye burda ayarla)

		//Tum karakterlere gonder
		for (int i = 0; i < characters.Length; i++)//Toplam karakter sayisi kadar
		{
			characters[i].SetActive(i == activePlayer);//Orta objede ilgili karakteri ac ona bastigini karakteri

			//Enable butonu
			enableButtons[i].sprite = enableSprites[activePlayer == i ? i : i + 4];//Aktif karakterleri gosteren sprite diger karakterler gosteren sprite
			damageSliders[i].transform.parent.gameObject.SetActive(activePlayer == i);//Sadece aktif karakteri ve slider degerlerini acan bu

			//Panellerden acik olanlari karakter degisince onune de ilgili panel ac
			if (clothesOpen)//Kaplamalar sekmesi aciksa
			{
				clothesPanels[i].SetActive(i == activePlayer);
			}
			else
			{
				weaponsPanels[i].SetActive(i == activePlayer);//Silahlar sekmesi aciksa
			}
			//Paneller de gelen karakterin panelleri(0 index'i 0 index'li panellar, 1 index'li 1 index'li panellar)
		}

		SetPrice();//Ona gore fiyatlari da degistir
	}

	//Upgrade panelinde Weapons ve Clothes sekmelerine bas
	public void OpenClothes(bool b)
	{
		// Only the active character's panels are swapped. The other characters' panels remain as
		// EnableCharacter last set them.
		weaponsPanels[activePlayer].SetActive(!b);//Kapat-Ac tersinlik yapisi mantik
		clothesPanels[activePlayer].SetActive(b);

		clothesOpen = b;//Ustte clothelar aciliyorken weapons aciliyor mu diye checkleniyor(paname tiklayinca diger panele atlamak istemez cunku)
		SetPrice();
	}

	//Weapons panelindeki butonlara basinca
	public void SetAutoWeapon(int i)
	{
		autoActiveWeapon = i;
		EnableWeapon(0);//Auto silahini ac

		// Auto damage is 10 plus 5 per level, so level 9 shows 55.
		damageSliders[0].value = autoActiveWeapon * 5 + 10;//Slidera gonder
	}
	public void SetRocketWeapon(int i)
	{
		rocketActiveWeapon = i;
		EnableWeapon(1);//Diger silahlar da ayni
		damageSliders[1].value = rocketActiveWeapon * 10 + 50;
	}
	public void SetShotgunWeapon(int i)
	{
		shotgunActiveWeapon = i;
		EnableWeapon(2);
		damageSliders[2].value = shotgunActiveWeapon * 5 + 10;
	}
	public void SetSniperWeapon(int i)
	{
		sniperActiveWeapon = i;
		EnableWeapon(3);
		damageSliders[3].value = sniperActiveWeapon * 15 + 40;
	}


	//Weapons- Secenlere gidis
	void EnableWeapon(int c)
	{
		switch (c)
		{
			case 0:
				EnableWeaponArray(autoWeapons, autoActiveWeapon);
				break;
			case 1:
				EnableWeaponArray(rocketWeapons, rocketActiveWeapon);
				break;
			case 2:
				EnableWeaponArray(shotgunWeapons, shotgunActiveWeapon);
				break;
			case 3:
				EnableWeaponArray(sniperWeapons, sniperActiveWeapon);
				break;
		}
	}

	//Silahi ac
	void EnableWeaponArray(GameObject[] g, int w)
	{
		// Shows only the item at index w. An out-of-range w hides them all.
		for (int i = 0; i < g.Length; i++)//Charactera ait(Hepsi character parentinde ayni sirada) silahlar modelin elinde duruyor ve seceneginde hangisi seciliyorsa o aciliyor
		{
			g[i].SetActive(w == i);
		}
	}




	//Clothes panelindeki butonlara basinca
	public void SetAutoCloth(int i)
	{
		autoActiveCloth = i;
		// Renderer.material gives this renderer its own material instance, so the texture change
		// does not alter the shared material.
		charRenders[0].material.mainTexture = autoClothes[i];//Secilen kaplamayi renderer'a ata

		// Auto speed is 3 plus 0.2 per level, so level 9 shows 4.8. The bases are rocket 1,
		// shotgun 2 and sniper 4.
		speedSliders[0].value = autoActiveCloth * 0.2f + 3f;//Speedslidera gonder(Hizi gosteriyor)
	}
	public void SetRocketCloth(int i)//Tekrar
	{
		rocketActiveCloth = i;
		charRenders[1].material.mainTexture = rocketClothes[i];

		speedSliders[1].value = rocketActiveCloth * 0.2f + 1f;
	}
	public void SetShotgunCloth(int i)
	{
		shotgunActiveCloth = i;
		charRenders[2].material.mainTexture = shotgunClothes[i];

		speedSliders[2].value = shotgunActiveCloth * 0.2f + 2f;
	}
	public void SetSniperCloth(int i)
	{
		sniperActiveCloth = i;
		charRenders[3].material.mainTexture = sniperClothes[i];

		speedSliders[3].value = sniperActiveCloth * 0.2f + 4f;
	}





	//Levels
	public void GoLevel()
	{
		GetComponent<AudioSource>().Play();//Ses
		SavePlayerPrefs();//Giderken degerleri kaydet
		SceneManager.LoadScene("3Levels");//GIDIS
	}



	//HARCAMA
	//Miktar pariden dusulyor,gosteriliyor
	void UpgradeItem()
	{
		gold -= price;
		// Saved at once, so the spend survives even if the selections are never saved.
		PlayerPrefs.SetInt("Gold", gold);

		goldText.text = gold.ToString();
	}
	//Fiyat ayarla
	void SetPrice()
	{
		bool b = CheckMax();//Harcanilan tarafta miktari gostersin max checki yapsin

		// This is set from the max check first, then overwritten by the affordability check when
		// not maxed.
		upgradeButton.interactable = !b;//Max enable-disable butonu
		maxed.SetActive(b);//Max vs yaz
		upgradeItems.SetActive(!b);

		if (!b)//Max check
		{
			price = GetPrice();//Fiyat al
			upgradeButton.interactable = (gold >= price);//Para yetiyorsa butonu ac
			upgradePrice.text = price.ToString();//Fiyat fotografda yazisi
		}
	}
	int GetPrice()//Fiyat al
	{
		switch (activePlayer)//Karaktere gore
		{
			case 0:
				// Price is (lock + 1) times a per-character rate, e.g. auto weapon at lock 2 costs
				// 75.
				return clothesOpen ? ((autoClothLock + 1) * 15) : ((autoWeaponLock + 1) * 25);//Bunun gibi return et
			case 1:
				return clothesOpen ? ((rocketClothLock + 1) * 20) : ((rocketWeaponLock + 1) * 30);
			case 2:
				return clothesOpen ? ((shotgunClothLock + 1) * 25) : ((shotgunWeaponLock + 1) * 40);
			// The default covers sniper and any index above 3.
			default:
				return clothesOpen ? ((sniperClothLock + 1) * 30) : ((sniperWeaponLock + 1) * 50);
		}
	}

	bool CheckMax()//Max check
	{
		bool b = false;
		switch (activePlayer)//Hangi karakter
		{
			case 0: 
				if (clothesOpen)//Hangi sekme
				{
					// Max is lock 9, matching the "< 9" guard in Upgrade.
					b = autoClothLock > 8;//Bunun gibi return et
				}
				else
				{
					b = autoWeaponLock > 8;
				}
				break;
			case 1:
				if (clothesOpen)
				{
					b = rocketClothLock > 8;
				}
				else
				{
					b = rocketWeaponLock > 8;
				}
				break;
			case 2:
				if (clothesOpen)
				{
					b = shotgunClothLock > 8;
				}
				else
				{
					b = shotgunWeaponLock > 8;
				}
				break;
			default:
				if (clothesOpen)
				{
					b = sniperClothLock > 8;
				}
				else
				{
					b = sniperWeaponLock > 8;
				}
				break;
		}
		return b;
	}
}	
