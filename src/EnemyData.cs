using UnityEngine;

[System.Serializable]
public class EnemyData//SpawnManager'in spawnlayacagi zombi verisi
{
	public GameObject prefab;//Zombi
	public float beforeSpawn;//Ilk zombiden once beklenen sure
	public int count;//Kac tane
	public float timeBetween;//Zombiler arasi sure
}
