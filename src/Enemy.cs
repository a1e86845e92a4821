using System.Collections;
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public float health;//Toplam can
	public float speed;//Yurume hizi
	public float damage;//Duvara bir vurusun hasari
	public float hitTime;//Vuruslar arasi sure
	public float deathTime;//Olum animasyonunun suresi
	public Collider2D[] colliders;//HeadShot, Body ve Activator
	public GameObject activator;//Duvarin kapattigi obje
	float currentHealth;
	bool dead;
	Wall wall;//Vurulan duvar
	Rigidbody2D rigid;
	Animator anim;

	void Awake()
	{
		rigid = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
	}

	void OnEnable()//Pooldan her ciktiginda yeniden hazirla
	{
		currentHealth = health;
		dead = false;
		wall = null;
		foreach (Collider2D col in colliders)
		{
			col.enabled = true;
		}
		activator.SetActive(true);
		Walk();
	}

	void Walk()
	{
		rigid.velocity = Vector2.left * speed;//Sola yuru
		anim.SetBool("Walking", true);
	}

	public void FacingWall(Wall w)
	{
		if (dead || wall == w)//Ayni duvari birden fazla parcasi bildirebilir
		{
			return;
		}
		wall = w;
		rigid.velocity = Vector2.zero;//Dur
		anim.SetBool("Walking", false);
		StartCoroutine(HitWall());
	}

	IEnumerator HitWall()
	{
		while (true)
		{
			yield return new WaitForSeconds(hitTime);
			anim.SetTrigger("Attack");
			wall.TakeDamage(damage);//Duvara vur
		}
	}

	public void WallDown()//Duvar yikildi
	{
		if (dead || wall == null)
		{
			return;
		}
		StopAllCoroutines();
		wall = null;
		Walk();//Yoluna devam et
	}

	public void GetDamage(float amount, int hit)//hit 1 kafa, 2 govde
	{
		if (dead)
		{
			return;
		}
		currentHealth -= amount;
		anim.SetTrigger(hit == 1 ? "HeadHit" : "BodyHit");
		if (currentHealth <= 0)//Oldu
		{
			dead = true;
			StopAllCoroutines();
			rigid.velocity = Vector2.zero;
			foreach (Collider2D col in colliders)
			{
				col.enabled = false;
			}
			anim.SetTrigger("Die");
			FindObjectOfType<SpawnManager>().EnemyDead();//Zombi sayisini azalt
			Invoke("BackToPool", deathTime);
		}
	}

	void BackToPool()
	{
		gameObject.SetActive(false);
	}
}
