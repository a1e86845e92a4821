using System.Collections.Generic;
using UnityEngine;

public class BloodManager : MonoBehaviour
{
	public GameObject[] effects;//Kan efektleri(Disabler ile poola donerler)
	List<GameObject> pool = new List<GameObject>();

	public void SpawnBlood(Vector3 position, int effect)
	{
		GameObject blood = pool.Find(g => !g.activeInHierarchy && g.name == effects[effect].name);//Poolda bos efekt var mi
		if (blood == null)//Yoksa olustur
		{
			blood = Instantiate(effects[effect]);
			blood.name = effects[effect].name;
			pool.Add(blood);
		}
		blood.transform.position = position;//Vurulan yere getir
		blood.SetActive(true);
		blood.GetComponent<ParticleSystem>().Play();
	}
}
