using System.IO;
using System.Linq;
using Xunit;

// The Unity stand-in keeps held keys, quit and scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunTestleri
{
    // Runs the example with these command lines and returns all it printed.
    static string Oyna(params string[] komutlar)
    {
        var cikti = new StringWriter { NewLine = "\n" };
        Program.Run(new StringReader(string.Join("\n", komutlar)), cikti);
        return cikti.ToString();
    }

    static string[] Tekrar(string komut, int kez)
    {
        return Enumerable.Repeat(komut, kez).ToArray();
    }

    [Fact]
    public void Hareket()
    {
        // 5 units a second at 0.1 s a frame, from the first frame.
        Assert.Contains("1: (5, 0) [Hamle : 0] []", Oyna("D 10"));
        // One key a frame, in the order A, D, W, S.
        Assert.Contains("1: (-1, 0)", Oyna("ADWS 2"));
        Assert.Contains("1: (1, 0)", Oyna("DWS 2"));
        Assert.Contains("1: (0, 1)", Oyna("WS 2"));
        Assert.Contains("1: (0, -1)", Oyna("S 2"));
        Assert.Contains("1: (0, 0)", Oyna("Q 5"));
        // Character 2 waits until someone reaches the door.
        Assert.Contains("2: (0, 0) [] []", Oyna("W 4"));
    }

    [Fact]
    public void KapiyaVaraninSirasiBiter()
    {
        var cikti = Oyna("dokun 1 kapi", "W 4");
        Assert.StartsWith("2: (0, 0) [] []", cikti);
        Assert.Contains("2: (0, 2) [] []", cikti);
        Assert.Contains("3: (0, 0) [Hamle : 0] []", cikti);
        Assert.EndsWith("kapi: 1\n", cikti);
    }

    [Fact]
    public void DuvarHamleSayarHakHarcar()
    {
        Assert.Contains("1: (0, 0) [Hamle : 1] [Kalan Hak : 9]", Oyna("dokun 1 duvar", "Q"));
        // Another character is no wall.
        var cikti = Oyna("dokun 1 2", "Q");
        Assert.Contains("1: (0, 0) [Hamle : 0] []", cikti);
        Assert.Contains("2: (0, 0) [] []", cikti);
    }

    [Fact]
    public void HakBitinceOyunKapanir()
    {
        // Character 1 quits only on the hit after its tenth.
        Assert.DoesNotContain("game quit", Oyna(Tekrar("dokun 1 duvar", 10)));
        Assert.EndsWith("kapi: 0\ngame quit\n", Oyna(Tekrar("dokun 1 duvar", 11)));
        // Character 2 quits on its seventh.
        Assert.DoesNotContain("game quit", Oyna(Tekrar("dokun 2 duvar", 6)));
        var cikti = Oyna(Tekrar("dokun 2 duvar", 7));
        Assert.Contains("2: (0, 0) [Hamle : 7] [Kalan Hak : 0]", cikti);
        Assert.EndsWith("game quit\n", cikti);
    }

    [Fact]
    public void KapiYalnizKarakterleriSayar()
    {
        Assert.EndsWith("kapi: 0\n", Oyna("dokun kapi duvar"));
        var alti = Enumerable.Range(1, 6).Select(i => $"dokun {i} kapi").ToArray();
        Assert.EndsWith("7: (0, 0) [] []\nkapi: 6\n", Oyna(alti));
        Assert.EndsWith("kapi: 7\ngame quit\n", Oyna(alti.Append("dokun 7 kapi").ToArray()));
    }

    [Fact]
    public void MenuSahneYukler()
    {
        Assert.StartsWith("sahne: 2\n", Oyna("sahne 2"));
    }
}
