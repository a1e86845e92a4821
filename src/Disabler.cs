using UnityEngine;

public class Disabler : MonoBehaviour
{
	//Belirli sure sonra objeyi kapatir
	public float timer;

	void OnEnable()
	{
		// The countdown restarts on every enable, so reused objects get the full timer.
		Invoke("DisableObject", timer);
	}

	void DisableObject()
	{
		gameObject.SetActive(false);
	}
}
