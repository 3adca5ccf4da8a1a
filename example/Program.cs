// Plays the part of the Unity editor and of the level's scene: builds the level in code, sends
// Start, then runs frames, trigger contacts and menu clicks from the commands it reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // Fixed frame time, in seconds.
    const float kareSuresi = 0.1f;

    static void Main()
    {
        Run(Console.In, Console.Out);
    }

    /// <summary>
    /// Run rebuilds the level on each call, but held keys, frame time, the quit event and the
    /// active scene are static and shared between calls, so this method clears or undoes what it
    /// sets.
    /// </summary>
    public static void Run(TextReader giris, TextWriter cikis)
    {
        var kapi = new GameObject();
        var kapisayac = kapi.AddComponent<door>();
        // The wall gets no script, only its tag and, below, a collider.
        var duvar = new GameObject { tag = "duvar" };
        var menu = new GameObject();
        var sahnegiris = menu.AddComponent<sahnegiris>();
        // The keys here are the names a "dokun" command uses; the loop adds the characters as "1"
        // to "7".
        var nesneler = new Dictionary<string, GameObject> { ["kapi"] = kapi, ["duvar"] = duvar };
        var betikler = new[] { typeof(karakterhareket), typeof(karakter2hareket), typeof(karakter3hareket),
            typeof(karakter4hareket), typeof(karakter5hareket), typeof(karakter6hareket), typeof(karakter7hareket) };
        var karakterler = new GameObject[7];
        var hamleYazilari = new Text[7];
        var hakYazilari = new Text[7];
        for (int i = 0; i < 7; i++)
        {
            karakterler[i] = nesneler[(i + 1).ToString()] = new GameObject { tag = "Char" };
            // What the inspector would set on each character's script.
            dynamic betik = karakterler[i].AddComponent(betikler[i]);
            // dynamic resolves HamleText and haktext at run time on whichever script type was
            // added; a type without them throws RuntimeBinderException.
            betik.HamleText = hamleYazilari[i] = new Text();
            betik.haktext = hakYazilari[i] = new Text();
            // Only characters 2 to 7 get the door reference.
            if (i > 0)
            {
                betik.kapiyigetir = kapi;
            }
        }
        foreach (var nesne in nesneler.Values)
        {
            // Colliders go on every named object, so GetComponent<Collider2D> in a contact never
            // comes back empty; the menu gets none.
            nesne.AddComponent<Collider2D>();
        }
        // The menu joins the scene list for Start and Update, but it is not in nesneler, so a
        // contact cannot name it.
        var sahne = nesneler.Values.Append(menu).ToList();
        foreach (var nesne in sahne)
        {
            nesne.SendMessage("Start");
        }

        // At 0.1 s a frame, "D 10" runs ten frames, one second of movement.
        Time.deltaTime = kareSuresi;
        bool kapandi = false;
        // Quitting only sets the flag, so the current command still finishes and prints before the
        // loop stops.
        Action kapat = () => kapandi = true;
        Application.quitting += kapat;
        try
        {
            string satir;
            while (!kapandi && (satir = giris.ReadLine()) != null)
            {
                var parcalar = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parcalar.Length == 0)
                {
                    continue;
                }
                GameObject x = null, y = null;
                int n = 1;
                // "W4" fails the letters check, "D 10 x" has too many parts, and "W -3" parses but
                // runs no frames; n stays 1 when no count is given.
                bool okundu = parcalar[0] switch
                {
                    "dokun" => parcalar.Length == 3 && nesneler.TryGetValue(parcalar[1], out x) && nesneler.TryGetValue(parcalar[2], out y) && x && y,
                    "sahne" => parcalar.Length == 2 && int.TryParse(parcalar[1], out n),
                    _ => parcalar.Length <= 2 && parcalar[0].All(char.IsLetter) && (parcalar.Length == 1 || int.TryParse(parcalar[1], out n)),
                };
                if (!okundu)
                {
                    cikis.WriteLine("skipped: " + satir);
                    continue;
                }
                if (parcalar[0] == "dokun")
                {
                    // Both get the contact, as Unity's 2D physics reports a trigger.
                    x.SendMessage("OnTriggerEnter2D", y.GetComponent<Collider2D>());
                    // x gets its contact first, so whatever x changes is already in place when y
                    // gets its contact.
                    y.SendMessage("OnTriggerEnter2D", x.GetComponent<Collider2D>());
                }
                else if (parcalar[0] == "sahne")
                {
                    sahnegiris.sahnedegis(n);
                    cikis.WriteLine("sahne: " + SceneManager.GetActiveScene().buildIndex);
                }
                else
                {
                    // Keys other than W A S D are read but move nothing.
                    foreach (var tus in parcalar[0])
                    {
                        // Letters parse one at a time, ignoring case: "wd" holds W and D, and "Q
                        // 5" runs five frames with nothing held.
                        if (Enum.TryParse(tus.ToString(), true, out KeyCode kod))
                        {
                            Input.heldKeys.Add(kod);
                        }
                    }
                    for (int kare = 0; kare < n; kare++)
                    {
                        // Where is evaluated again on each frame and lazily within it, so an
                        // object destroyed mid-command gets no further Update.
                        foreach (var nesne in sahne.Where(nesne => nesne))
                        {
                            nesne.SendMessage("Update");
                        }
                    }
                    // Without this, keys would stay held into the next command and the next Run.
                    Input.heldKeys.Clear();
                }
                for (int i = 0; i < 7; i++)
                {
                    // Destroyed characters are left out of the report.
                    if (karakterler[i])
                    {
                        var konum = karakterler[i].transform.position;
                        cikis.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: ({1}, {2}) [{3}] [{4}]",
                            i + 1, konum.X, konum.Y, hamleYazilari[i].text, hakYazilari[i].text));
                    }
                }
                cikis.WriteLine("kapi: " + kapisayac.karakter);
            }
            if (kapandi)
            {
                // When input runs out, the loop ends without this line.
                cikis.WriteLine("game quit");
            }
        }
        finally
        {
            // The event is static, so a later Run's quit would otherwise also set this call's
            // flag.
            Application.quitting -= kapat;
        }
    }
}
