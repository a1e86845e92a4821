using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns every EnemyData entry on its own coroutine, reuses inactive zombies from a shared pool,
/// and ends the level when every scheduled zombie has died.
/// </summary>
public class SpawnManager : MonoBehaviour
{

	//Spawnlamak istenilen enemy verisi
	public EnemyData[] enemies;
	private int totalZombie;
	private List<GameObject> enemyPool = new List<GameObject>();//Zombier

	public PlayerManager manager;//Player oldugunda bitirsin diye finish komutu icin


	
	void Start()//Zombileri olustur
	{
		foreach (EnemyData enemy in enemies)//Her enemye
		{
			StartCoroutine(Spawn(enemy.prefab, enemy.beforeSpawn, enemy.count, enemy.timeBetween));//Spawnla
			// The total is counted up front from every entry, so the level ends only after all
			// scheduled zombies, including ones not yet spawned, have called EnemyDead.
			totalZombie += enemy.count;
		}
	}


	IEnumerator Spawn(GameObject g, float before, int count, float between)//Spawn et
	{
		yield return new WaitForSeconds(before);//Bir kac saniye bekle

		for (int i = count; i > 0; i--)//Verilen zombi kadar
		{
			SpawnZombie(g);//Zombiyi spawnla
			// Random.value is in [0, 1], so each gap lies between "between" and "between" plus one
			// second.
			yield return new WaitForSeconds(between + Random.value);//Rastgele zaman bekle,bu vakitte diger zombier gonderilecek
		}
	}


	public void SpawnZombie(GameObject g)//Spawnla
	{
		GameObject zombie = GetPooledEnemy(g);//Pooldan zombiyi al
		float randomPos = Random.Range(-4.5f, 2f);//Y Cordinatini rastgele belirle, grafik tasmasin diye
		zombie.transform.position = new Vector3(10f, randomPos, randomPos);//Sagdan spawnla
		zombie.SetActive(true);//Zombiyi ac
	}



	GameObject GetPooledEnemy(GameObject prefab)
	{
		//Spawnlanan herhangi bir zombi varsa onu return et, yoksa objeyi pooldan al
		for (int i = 0; i < enemyPool.Count; i++)//Butun poolu check et
		{
			// Reuse is matched by name, so a pooled zombie's name must equal its prefab's name.
			if (!enemyPool[i].activeInHierarchy && enemyPool[i].name == prefab.name)//Uygun zombi verilen parametre ile ayni olmali
			{
				return enemyPool[i];
			}
		}

		//Hicbir zombi yoksa newle
		GameObject g = Instantiate(prefab);
		// Instantiate appends "(Clone)" to the name; resetting it keeps the name match in the loop
		// above working.
		g.name = prefab.name;//Original isim ile kullanmak icin name degistirilmiyor, basina Clone ekleniyor
		enemyPool.Add(g);
		return g;//Olusanni pooline atip return et
	}


	//Iptal et
	public void CancelAll()
	{
		StopAllCoroutines();
	}



	//Bir zombi oldugunde
	public void EnemyDead()
	{
		totalZombie--;//Azalt
		// Equality means GameFinish runs once, when the count first reaches zero.
		if (totalZombie == 0)//Hic zombi kalmadiysa
		{
			manager.GameFinish(true);//Bitir
		}
	}
}
