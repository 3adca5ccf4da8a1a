/*
 * Destroys each object tagged "Char" that enters this trigger, counts them in karakter, and quits
 * the application on the seventh.
 */
using UnityEngine;

public class door : MonoBehaviour
{
    public int karakter;
    private void OnTriggerEnter2D(Collider2D collusion)
    {
        if(collusion.gameObject.tag == "Char")
        {
            Destroy(collusion.gameObject);
            karakter ++;
            if(karakter == 7)
            {
                Application.Quit();
            }
        }
    }
}
