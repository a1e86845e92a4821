using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Wall: MonoBehaviour
{
	public float totalHealth;//Gelen zombiye verilicek pv
	private float currentHealth;//Anlik pv
	public Slider healthSlider;//Slider
    public Text healthText;//Value

    private void Start()
    {
	    currentHealth = totalHealth;//Baslat
        //Degerleri ilgili degiskenlere ata
        healthText.text = currentHealth + "/" + totalHealth;
    }
    
    //TRIGGER COLLISIONA GIRDIGINDE
    private void OnTriggerEnter2D(Collider2D other)
    {
	    // A zombie can reach the wall through its head, body or "Activator" collider; whichever
	    // arrives is told which wall it faces.
	    if (other.tag == "HeadShot" || other.tag == "Body" || other.transform.name == "Activator")//Zombie
	    {	
		    other.GetComponentInParent<Enemy>().FacingWall(this);//Enemye bu dukkan oldugunu soyle
		    if (other.transform.name == "Activator")//Aktivator
		    {
			    // Hiding the Activator stops it from reporting the same zombie again.
			    other.gameObject.SetActive(false);//O zombi kapansin
		    }
	    }
    }




    public void TakeDamage(float amount)
    {
	    if (!healthSlider.gameObject.activeInHierarchy)//Eger slider kapaliysa
	    {
		    healthSlider.gameObject.SetActive(true);//Ac
	    }
	    currentHealth -= amount;//Hasari al

	    // The slider gets a fraction, e.g. 150/300 = 0.5. Health is not clamped, so it can go
	    // below zero on the last hit.
	    healthSlider.value = currentHealth/totalHealth;//Slider yuzdesi
	    //Degerleri ilgili degiskenlere ata
	    healthText.text = currentHealth + "/" + totalHealth;
	    
	    if (currentHealth <= 0)//Pv sifirsa
	    {
		    // At zero health every Enemy in the scene is released before the wall and its slider
		    // are hidden.
		    Enemy[] enemies = FindObjectsOfType<Enemy>();//Tum zombileri bul
		    foreach (Enemy enemy in enemies)//Herebirine
		    {
			    enemy.WallDown();//Bu dukkanin tuttugu zombiler daha sahip degil, serbestler yolu blokelamak icin sag tarafa kosuyorlar
		    }
		    
		    gameObject.SetActive(false);//Dukkani kapat
		    healthSlider.gameObject.SetActive(false);//Sliderini de kapat
	    }
    }
}
