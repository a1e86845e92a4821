using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour
{
	[HideInInspector]
	public float moveSpeed;//Hareket hizi
	public float shootTime;//Atesledigi hiz
	Rigidbody2D rigid;
	Animator anim;
	//Atislar
	public GameObject bullet;//Hangi mermi
	public Transform shootPoint;//Ates noktasi
	public ParticleSystem muzzle;
	public bool shootGun;//Shotguna mi atyor
	AudioSource sounder;//Atis sesi spamlayinca yutuyordu, bu sayede daha rahat
	public AudioClip dieSound;//Olunce ses
	public AudioClip[] shootSounds;//Ates etme sesleri
	//Hareketler
	float vert;//Dikey hareket verisi
	float lastShoot;//Ateslerin arasi bunu ilgilendiriyor
	List<GameObject> bulletPool = new List<GameObject>();//Mermi havuzu

	void Awake()
	{
		sounder = GetComponent<AudioSource>();
		rigid = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
		anim.SetTrigger("Start");//Animasyona geldigi anda calis
		// The bullet reference itself is the first pool entry, so it is reused whenever it is
		// inactive in the hierarchy.
		bulletPool.Add(bullet);//Bir tane mermi ekle
	}

	//PlayerManager scripti uzerinden gelen deger
	public void SetVertical(float f)
	{
		vert = f;
	}

	void Update()
	{
		// The timer only runs while Shooting is false. PlayerAttack clears it on entering the
		// attack state, so shots are at least shootTime apart plus the animation's lead-in.
		if (!anim.GetBool("Shooting"))//Eger hali hazirda ates ediyor degilse
		{
			lastShoot += Time.deltaTime;//Degistir
			if (lastShoot > shootTime)//Atma zamani geldiyse
			{
				lastShoot = 0f;//Sifirla
				anim.SetBool("Shooting", true);//Animasyonu baslat
			}
		}
	}


	void FixedUpdate()//Hareket frameles
	{
		Vector2 dir = new Vector2(0f,vert);
		// Velocity is rewritten every physics step and only on the y axis. moveSpeed is hidden
		// from the Inspector, so it must be set elsewhere.
		rigid.velocity = dir*moveSpeed;

		anim.SetBool("Moving", (dir != Vector2.zero));//Hareket animasyonlar
	}


	void Shoot()//Animasyon event
	{
		// Shoot is an animation event and still fires after Die disables this script, so this
		// check is what stops shots after death.
		if (!enabled)//Pasifse
		{
			return;//Script kapaliysa ates etme
		}

		if (shootGun)//Shotgun mi
		{
			// Five pellets go out, each at its own random angle between -20 and 20 degrees.
			for (int i = 0; i < 5; i++)//5 mermi atar
			{
				SendBullet(true);//true ile acili mermi gonder
			}
		}
		else
		{
			SendBullet(false);//Normal gonder
		}

	    muzzle.transform.position = shootPoint.position;//Efekti ates noktasina getir
	    muzzle.Play();//Oynat
	    sounder.PlayOneShot(shootSounds[Random.Range(0, shootSounds.Length)]);//Cart cort diye ses olustur
	}


	void SendBullet(bool s)
	{
		GameObject go = GetPooledBullet();//Poolda var mi bak
		go.transform.position = shootPoint.position;//Olusan mermiyi ates pointine getir

		if (s)//Shotgun ise
		{
			// Non-shotgun bullets keep whatever rotation the pooled object last had.
			go.transform.rotation = Quaternion.Euler(0f, 0f, Random.Range(-20f, 20f));//Acili olanirastgele gonder
		}

		go.SetActive(true);//Aktif et
	}

	GameObject GetPooledBullet()//Varsa poolda onu al
	{
		for (int i = 0; i < bulletPool.Count; i++)//Pool boyutu kadar
		{
			// Any inactive bullet is reused. The pool grows only while every existing bullet is in
			// flight.
			if (!bulletPool[i].activeInHierarchy)//Eger eldeki mermi active degilse ama olusturulmussa
			{
				return bulletPool[i];//Onu gonder
			}
		}
		
		//Yoksa yenisini olustur ve gonder
		GameObject g = Instantiate(bullet);
		bulletPool.Add(g);//Sonradan kullanilmak icin poola ekle
		return g;
	}

	//Oldugunde
	public void Die()
	{
		sounder.PlayOneShot(dieSound);//Olum sesi
		anim.SetTrigger("Die");//Olum animasyonu
		rigid.velocity = Vector2.zero;//Durdur
		// Disabling the script stops Update and FixedUpdate, so velocity stays zero and no new
		// shot timer runs.
		enabled = false;//Scripti kapat
	}
}
