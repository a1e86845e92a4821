using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	public GameObject x;//On off buttonu icin x objesi(Sound Manager objeme bu scripti attim)
    void Start()
    {
	    // GetFloat returns 0 when the key is missing, so sound starts muted until Main writes the
	    // default.
	    AudioListener.volume = PlayerPrefs.GetFloat("Sound");//Kaydedilmis sesi al
	    SetSoundIcon();//X'i ayarla
    }
    
    //Ses butonu
    public void ChangeSound()
    {
	    // Volume only ever toggles between 0 and 1. Any other saved value becomes 0 on the first
	    // press.
	    AudioListener.volume = (AudioListener.volume == 0f) ? 1 : 0;//On off yapmak icin degistir
	    PlayerPrefs.SetFloat("Sound", AudioListener.volume);//Kaydet
	    SetSoundIcon();//X'i degistir
    }

    void SetSoundIcon()
    {
	    x.SetActive(AudioListener.volume == 0f);//Ses ayiksa kapanmis onu belirt x ile
    }
}
