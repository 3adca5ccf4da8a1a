/*
 * Moves this character with WASD only while the door's counter equals 2, and counts wall hits
 * against seven tries. Start caches the door component from kapiyigetir so Update can poll it each
 * frame. Update also redraws the move count from hamle every frame, so the label follows each hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class karakter3hareket : MonoBehaviour
{
    public Text HamleText;
    public Text haktext;
    int hamle = 0;
    int hak = 7;
    public GameObject kapiyigetir;
    door kapisayac;
    // Start is called before the first frame update
    void Start()
    {
        kapisayac = kapiyigetir.GetComponent<door>();
    }

    // Update is called once per frame
    void Update()
    {
        if(kapisayac.karakter == 2)
        {
            hareket();
        }
        HamleText.text = "Hamle : " + hamle;
    }

    private void hareket(){
        float hiz = 5;
        // The first held key of A, D, W, S moves the character and returns, so only one axis
        // changes per frame.
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-(hiz * Time.deltaTime), 0, 0);
            return;
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(hiz * Time.deltaTime, 0, 0);
            return;
        }
        if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(0, hiz * Time.deltaTime, 0);
            return;
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(0, -(hiz * Time.deltaTime), 0);
        }
    }
    private void OnTriggerEnter2D(Collider2D collusion)
    {
        if(collusion.gameObject.tag == "duvar")
        {
            hamle = hamle + 1;
            if (hak > 0)
            {
                hak = hak - 1;
                haktext.text = "Kalan Hak : " + hak;
                // Returning here delays the quit: hits one to seven take hak from 7 to 0, and the
                // eighth hit finds 0 and quits.
                return;
            }
            if (hak == 0)
            {
                Application.Quit();
            }
        }
    }
}
