/*
 * Moves this character with WASD every frame without checking any door counter. It redraws the
 * move count from hamle each frame and counts wall hits against ten tries, quitting once those
 * tries are used up.
 */
using UnityEngine;
using UnityEngine.UI;

public class karakterhareket : MonoBehaviour
{
    public Text HamleText;
    int hamle = 0;
    int hak = 10;
    public Text haktext;
    void Update()
    {
        hareket();
        HamleText.text = "Hamle : " + hamle;
    }

    private void hareket(){
        float hiz = 5;
        // Only the first held key among A, D, W, S moves the character per frame.
        if(Input.GetKey(KeyCode.A)){
            transform.Translate(-(hiz * Time.deltaTime), 0,0);
            return;
    }
        if(Input.GetKey(KeyCode.D)){
            transform.Translate(hiz * Time.deltaTime, 0,0);
            return;
    }
        if(Input.GetKey(KeyCode.W)){
            transform.Translate(0, hiz* Time.deltaTime,0);
        return;
    }
        if(Input.GetKey(KeyCode.S)){
            transform.Translate(0, -(hiz * Time.deltaTime) ,0);
    }
}
        private void OnTriggerEnter2D(Collider2D collusion)
    {
        if(collusion.gameObject.tag == "duvar")
        {
            hamle = hamle + 1;
            if (hak>0)
            {
                hak = hak - 1;
                haktext.text = "Kalan Hak : " + hak;
            }
            else
            {
                // This is reached only once hak is already 0, so ten hits drain the tries and the
                // eleventh quits.
                if (hak == 0)
                {
                    Application.Quit();
                }
            }
        }
    }
}
