using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{
    public GameObject musicOff;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
         // Checked every frame; an unset "Music" key reads as 0, so the indicator shows then too.
         if(PlayerPrefs.GetInt("Music")==0)
        {
             musicOff.SetActive(true);

        }
        else
        {
            musicOff.SetActive(false);
        }
    }
}
