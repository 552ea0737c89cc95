/*
 * Tests drive mousePress and glowCamera without an engine. They build GameObjects by hand, call
 * message handlers by reflection, and compare static fields and the stub's printed lines with
 * expected results. Run redirects Console to a StringWriter for one job and returns its trimmed
 * output. Static fields keep their values between tests.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class JobTests
{
    const string Store = "OpenURL https://play.google.com/";

    static string Run(Action job)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        job();
        // Trim strips the newline that WriteLine adds, so Equal can match the line exactly.
        return output.ToString().Trim();
    }

    static mousePress Button(string name)
    {
        var gameObject = new GameObject();
        // StoreLinks reads this GUITexture back to check the pixelInset that a press on ad1 sets.
        gameObject.AddComponent<GUITexture>();
        var press = gameObject.AddComponent<mousePress>();
        press.button = name;
        return press;
    }

    /// <summary>
    /// Only non-public instance methods are searched, so a public OnMouseDown would not be found.
    /// </summary>
    static string Send(mousePress press, string message = "OnMouseDown") => Run(() =>
        typeof(mousePress).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(press, null));

    [Fact]
    public void GlowSetting()
    {
        var gameObject = new GameObject();
        var glow = gameObject.AddComponent<glowCamera>();
        glow.cam = gameObject.AddComponent<Camera>();
        glow.bloom = gameObject.AddComponent<MonoBehaviour>();
        PlayerPrefs.SetInt("glowing", 1);
        glow.Start();
        Assert.True(glow.cam.hdr && glow.bloom.enabled);
        PlayerPrefs.SetInt("glowing", 2);
        // Start runs again on the same components, so the value 2 must turn both back off.
        glow.Start();
        Assert.False(glow.cam.hdr || glow.bloom.enabled);
    }

    [Fact]
    public void Restart()
    {
        PauseMenu.paused = true;
        foreach (var job in new Func<string>[] { () => Send(Button("Restart")), () => Run(Button(null).restartGame) })
        {
            // These values are reset before each job, so both the button press and the direct call
            // must restore them.
            Time.timeScale = 0;
            score.updateScore = false;
            Assert.Equal("LoadLevel Game", job());
            Assert.True(Time.timeScale == 1 && score.updateScore);
        }
        Assert.False(PauseMenu.paused);
    }

    [Fact]
    public void MainMenu()
    {
        AudioListener.volume = 0;
        PauseMenu.paused = true;
        Assert.Equal("LoadLevel Menu", Run(Button(null).mainMenu));
        Assert.True(AudioListener.volume == 1 && !PauseMenu.paused);
        Assert.Equal("LoadLevel Menu", Send(Button("Back to Main Menu")));
    }

    [Fact]
    public void Quit() => Assert.Equal("Quit", Run(Button(null).quitGame));

    [Fact]
    public void Arrows()
    {
        Send(Button("upArrow"));
        Send(Button("leftArrow"));
        // Arrow presses add up: up and left stay set together.
        Assert.True(mousePress.up && mousePress.left && !mousePress.down && !mousePress.right);
        Send(Button("downArrow"));
        Send(Button("rightArrow"));
        Assert.True(mousePress.down && mousePress.right);
        Send(Button("Restart"), "OnMouseUp");
        // Releasing any button, here Restart, clears all four.
        Assert.False(mousePress.up || mousePress.down || mousePress.left || mousePress.right);
    }

    [Fact]
    public void StoreLinks()
    {
        var ad1 = Button("ad1");
        var texture = ad1.gameObject.GetComponent<GUITexture>();
        texture.pixelInset = new Rect(0, 0, 9, 9);
        foreach (var press in new[] { Button("ad0"), ad1, Button("ad2"), Button("ad3"), Button("ad-1") })
            Assert.Contains(Store, Send(press));
        // The expected inset is 800 / 2 = 400 for x with the rest zero, replacing the 9x9 set
        // above.
        Assert.Equal(new Rect(Screen.width / 2, 0, 0, 0), texture.pixelInset);
        foreach (var job in new Action[] { ad1.ccr2AD, ad1.vdrAD, ad1.u3dAD })
            Assert.StartsWith(Store, Run(job));
    }
}
