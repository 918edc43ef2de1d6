/*
 * xUnit tests that build the corridor with Program.Hala, drive it frame by frame with chosen held
 * keys and assert on what the stub engine prints to the console. The constructor resets the engine
 * and the static flags of Drzwi_Koniec, Kartka and Raycast, since xUnit makes a new instance per
 * test but statics would carry over, then sends Console output to a private writer. Klatki clears
 * that writer before its frames, so each assertion sees only its own frames' output.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class Gra
{
    readonly StringWriter ekran = new();

    public Gra()
    {
        Engine.Reset();
        Drzwi_Koniec.wygrana = Kartka.pokaz_kartke = Raycast.widze_karte = false;
        System.Console.SetOut(ekran);
        Program.Hala();
    }

    /// <summary>
    /// Every frame in one call holds the same keys, so GetKeyDown is true only in the first, and
    /// only if the key was not held in the frame before.
    /// </summary>
    string Klatki(int ile, params KeyCode[] klawisze)
    {
        ekran.GetStringBuilder().Clear();
        for (int i = 0; i < ile; i++) Engine.Frame(0.1f, klawisze);
        return ekran.ToString();
    }

    static T Z<T>(string nazwa) => GameObject.Find(nazwa).GetComponent<T>();

    [Fact]
    public void DrzwiHaliLadujaPokoj()
    {
        Assert.Contains("label: Nacisnij F aby wejsc", Klatki(2, KeyCode.D));
        Assert.Contains("scene: pokoj_1_krzeslo", Klatki(1, KeyCode.F));
        // F, held in the previous call too, is no new press, and D carries the player on from the
        // door at x = 2, so neither the prompt nor a scene change may show.
        var dalej = Klatki(1, KeyCode.D, KeyCode.F);
        Assert.DoesNotContain("wejsc", dalej);
        Assert.DoesNotContain("scene", dalej);
    }

    [Fact]
    public void HasloOstatnichDrzwi()
    {
        Klatki(10, KeyCode.D);
        Assert.Contains("box: Podaj haslo aby uciec... (PPM aby anulowac)", Klatki(1, KeyCode.F));
        Input.inputString = "abcdef";
        Assert.Contains("field:  abcd", Klatki(1));
        Assert.DoesNotContain("box", Klatki(1, KeyCode.Mouse1));
        Klatki(1, KeyCode.F);
        Assert.DoesNotContain("box", Klatki(1, KeyCode.W));
        Klatki(1, KeyCode.S);
        Klatki(1, KeyCode.F);
        Input.inputString = "\b\b\b\b\bitynu";
        var wygrana = Klatki(1, KeyCode.F);
        Assert.Contains("label: Gratulacje! Udalo Ci sie uciec.", wygrana);
        Assert.DoesNotContain("quit", wygrana);
        Assert.False(Z<FirstPersonController>("Gracz").enabled);
        Assert.False(Z<Camera>("FirstPersonCharacter").enabled);
        Assert.True(Z<Camera>("kamera_koniec").enabled);
        Assert.Contains("quit", Klatki(1, KeyCode.D));
    }

    [Fact]
    public void DrzwiWyjsciaWracajaDoHali()
    {
        Klatki(1, KeyCode.A);
        var wyjscie = Klatki(1, KeyCode.A, KeyCode.F);
        Assert.Contains("label: Nacisnij F aby wyjsc", wyjscie);
        Assert.Contains("scene: hall", wyjscie);
    }

    [Fact]
    public void KartkaCzytanaPrzyF()
    {
        Assert.Contains("label: ?", Klatki(12, KeyCode.D) + Klatki(1));
        Assert.Contains("texture: 256x256", Klatki(1, KeyCode.F));
        Assert.DoesNotContain("texture", Klatki(1));
        Klatki(1, KeyCode.D);
        Assert.DoesNotContain("?", Klatki(1));
    }

    [Fact]
    public void RuchPoSkosieTakSzybkiJakProsto()
    {
        Klatki(1, KeyCode.D, KeyCode.W);
        var p = GameObject.Find("Gracz").transform.position;
        // sqrt(0.5) ≈ 0.7071 on each axis makes a step of length 1, the same as moving straight.
        Assert.Equal(System.Math.Sqrt(0.5), p.x, 4);
        Assert.Equal(p.x, p.z);
    }

    [Fact]
    public void KameraPodazaZaGraczemTylkoWX()
    {
        Klatki(1, KeyCode.D, KeyCode.W);
        // Engine.Frame moves bodies only after every Update, so the camera can copy the player's
        // new x only in the following frame.
        Klatki(1);
        var p = GameObject.Find("FirstPersonCharacter").transform.position;
        Assert.Equal(GameObject.Find("Gracz").transform.position.x, p.x);
        Assert.Equal(0, p.z);
    }

    [Theory, InlineData(14, "radio"), InlineData(18, "dzwiek")]
    public void DzwiekGraRazPrzyWejsciu(int x, string zrodlo)
    {
        Assert.Contains("play: " + zrodlo, Klatki(x, KeyCode.D));
        Assert.DoesNotContain("play: " + zrodlo, Klatki(1, KeyCode.D) + Klatki(1, KeyCode.A));
    }

    [Fact]
    public void PianinoMilkniePrzyGraczu()
    {
        Assert.Contains("play: pianino", Klatki(1));
        Assert.Contains("stop: pianino", Klatki(16, KeyCode.D));
        Assert.Contains("play: pianino", Klatki(1, KeyCode.D));
    }

    [Fact]
    public void SwiatloMiga()
    {
        var zmiany = new List<float>();
        for (float t = 0; t < 21; t += 0.125f)
        {
            Engine.Frame(0.125f);
            if (Z<Light>("lampa").enabled == zmiany.Count % 2 > 0) zmiany.Add(t);
        }
        Assert.Equal(0, zmiany[0]);
        Assert.InRange(zmiany[1], 0.3f, 0.5f);
        Assert.InRange(zmiany[2] - zmiany[1], 5.125f, 20.25f);
    }
}
