/*
 * Moves this character with WASD only while the door's counter equals 1, and counts wall hits.
 * Start caches the door component from kapiyigetir, which Update reads every frame. Each wall
 * trigger adds a move to hamle and spends one of seven tries in hak.
 */
using UnityEngine;
using UnityEngine.UI;

public class karakter2hareket : MonoBehaviour
{
    
    public Text HamleText;
    public Text haktext;
    int hak = 7;
    int hamle = 0;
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
        if(kapisayac.karakter == 1)
        {
            hareket();
        }
    }

    private void hareket(){
        float hiz = 5;
        // Keys are tried in order A, D, W, S, and the first held key returns, so the character
        // never moves diagonally.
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
            HamleText.text = "Hamle : " + hamle;
            // No return comes before this check, so the seventh hit takes hak from 1 to 0 and
            // quits in the same call.
            if (hak == 0)
            {
                Application.Quit();
            }
            
        }
    }
}
