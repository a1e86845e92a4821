using UnityEngine;
using UnityEngine.UI;

public class NewZombie : MonoBehaviour//Siyah ekranda incelemek icin gecen tuttorial icin
{
    public bool newObje;
	public bool enableObje;
	public GameObject newObject;
	void Start()//Baslatir baslamaz zamani durdur
    {
        // The game stays paused until DisableObject is called.
        Time.timeScale = 0f;
    }

    public void DisableObject()//On uzerine tiklandiginda devam et
    {
	    Time.timeScale = 1f;//Zaman
	    gameObject.SetActive(false);//Kapat bu tahta uzerinden tiklamayi engelliyor
	    if (newObje)//Ayrica bir obje acilip kapanacaksa
        {
	        // enableObje decides whether newObject is shown or hidden.
	        newObject.SetActive(enableObje);//Objeyi ac ya da kapat
        }
    }
}
