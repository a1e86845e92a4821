using UnityEngine;

public class Bullet : MonoBehaviour
{
	public float disableTime;
	[HideInInspector]
	public float damage;
	public float speed;//Silahlara gore degisiyor
	Rigidbody2D rigid;
	BloodManager blooder;
	public int hitEffect;//Collisiondayken vs hangi kan efektini gostersin
	CircleCollider2D col;

	void Awake()
	{
		rigid = GetComponent<Rigidbody2D>();
		col = GetComponent<CircleCollider2D>();
		// Requires an object tagged "GameController" that has a BloodManager.
		blooder = GameObject.FindGameObjectWithTag("GameController").GetComponent<BloodManager>();
	}

	void OnEnable()
	{
		Invoke("DisableObject", disableTime);//Kapat
		// Direction comes from transform.right, so any rotation set before enabling decides the
		// flight path.
		rigid.velocity = transform.right * speed;//Hatti olustur
		col.enabled = true;//Collisionla
	}

	void OnTriggerEnter2D(Collider2D other)//TRIGGER COLLISION
	{
		switch (other.tag)
		{
			case "HeadShot"://Kafasina denk gelirse bir tique daha fazla hasar
				// A headshot deals 1.2 times the damage, e.g. 50 becomes 60.
				other.GetComponentInParent<Enemy>().GetDamage(damage * 1.2f, 1);
				DisableHit();
				break;
			case "Body"://Normal hasar verdir
				other.GetComponentInParent<Enemy>().GetDamage(damage, 2);
				DisableHit();
				break;
		}
	}
	
	void DisableHit()
	{
		blooder.SpawnBlood(transform.position, hitEffect);//Kan ver
		// Cancelling the timeout keeps DisableObject from running a second time.
		CancelInvoke("DisableObject");//Kapansin zaten buradan veriyoruz(2 kere baslatmayalim)
		DisableObject();
	}
	
	void DisableObject()
	{
		rigid.velocity = Vector2.zero;//Bitir
		col.enabled = false;
		// The collider is off at once, so nothing is hit during the 0.2 s before deactivation
		// returns the bullet to the pool.
		Invoke("DisableGameObject", 0.2f);//Delay ile bekleyerek bitir ki hit etkisi vs kalmasina dursun sonra gitsin poola derdik
	}
	void DisableGameObject()
	{
		gameObject.SetActive(false);
	}
}
