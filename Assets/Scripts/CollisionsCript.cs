using UnityEngine;

public class CollisionsCript : MonoBehaviour
{
    public bool checkcollision;
    // Start is called before the first frame update
    void Start()
    {
        // Clears a flag left by an earlier run; after a hit it stays 1.
        PlayerPrefs.SetInt("Colliding",0);
    }

    public void OnCollisionEnter (Collision col)
    {
        if (col.collider.tag.Equals("Collide_ME"))
        {

            PlayerPrefs.SetInt("Colliding", 1);
        }
    }
}
