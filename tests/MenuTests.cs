/*
 * Drives the menu scenes through the host's text commands (frames, keys, clicks, mouse moves) and
 * checks the drawn buttons, textures, opened links, level loads and quits in each printed report.
 * Each test begins from Play.Start, which clears saved preferences, so the only progress the menus
 * see is what the test stores itself.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void ManueQuitsOpensTheMapAndLoadsAnOpenLevel()
    {
        Host host = Play.Start("manue");
        // The score is saved after the scene starts, so the first frame's two-star map shows the
        // menu reads saved scores at draw time rather than at start.
        PlayerPrefs.SetInt("level1", 35);
        string menu = host.Run("frame");
        Assert.Contains("DrawTexture MainMenu/Title at 10,50 350x209", menu);
        Assert.Contains("Main Camera.rotation = (0, 1, 0)", menu);
        Assert.Contains("Button yes at 200,240 120x60", host.Run("key Escape"));
        Assert.Contains("Button MainMenu/Start-off", host.Run("click 510 270"));
        // After Escape reopens the dialog, the click lands on its yes button, and only that leads
        // to Quit.
        Assert.Contains("Quit", host.Do("key Escape", "click 260 270"));

        // Preferences are not cleared here, so level1's score of 35 still gives the map two lit
        // stars.
        Host fresh = new Host("manue");
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Works", fresh.Run("click 600 280"));
        string map = fresh.Run("click 600 180");
        Assert.Equal(2, Play.Count(map, "DrawTexture on-stars"));
        Assert.Contains("Button LevelsMenu/lock at 400,245 50x65", map);
        // This click lands on the lock button drawn at 400,245, so nothing loads.
        Assert.DoesNotContain("LoadLevel", fresh.Run("click 380 260"));
        Assert.Contains("LoadLevel 1", fresh.Run("click 200 230"));
        Assert.Equal("level1", Application.loadedLevelName);
    }

    /// <summary>
    /// Each row gives the fewest points for its star count: 9 points is just below the one-star
    /// line. Lit and unlit stars always add up to three.
    /// </summary>
    [Theory]
    [InlineData(50, 3)]
    [InlineData(30, 2)]
    [InlineData(10, 1)]
    [InlineData(9, 0)]
    public void MapStarsFollowTheScore(int score, int stars)
    {
        Host host = Play.Start("manue");
        PlayerPrefs.SetInt("level1", score);
        string map = host.Do("click 600 180", "frame");
        Assert.Equal(stars, Play.Count(map, "DrawTexture on-stars"));
        Assert.Equal(3 - stars, Play.Count(map, "DrawTexture off-stars"));
    }

    [Fact]
    public void MainMenuButtonsAndAboutScreen()
    {
        Host host = Play.Start("MainMenu");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.city.cargo.transporter", host.Run("click 300 170"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", host.Run("click 200 400"));
        string about = host.Run("click 650 350");
        Assert.Contains("DrawTexture magnumlogo", about);
        // The about screen replaces the main menu, so the start button is gone until the click at
        // 50,450 brings it back.
        Assert.DoesNotContain("MainMenu/Start-off", about);
        Assert.Contains("Button MainMenu/Start-off", host.Run("click 50 450"));
        Assert.Contains("LoadLevel LevelsMenu", host.Run("click 480 400"));
        Assert.Equal("LevelsMenu", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuQuitDialog()
    {
        Host host = Play.Start("MainMenu");
        Assert.Contains("Button yes at 200,250 110x105", host.Run("key Escape"));
        // Clicking away from the yes button closes the dialog without quitting.
        Assert.DoesNotContain("Button yes", host.Run("click 500 280"));
        string quit = host.Do("key Escape", "click 280 300");
        Assert.Contains("Quit", quit);
        Assert.DoesNotContain("LoadLevel", quit);
    }

    [Fact]
    public void MenuItemsLightUnderTheMouseAndAnswerClicks()
    {
        Host host = Play.Start("MainMenu");
        // The item under the pointer turns red, and it goes back to white once the pointer moves
        // off.
        Assert.Contains("play.Renderer.color = RGBA(1, 0, 0, 1)", host.Run("mouse 496 192"));
        Assert.Contains("play.Renderer.color = RGBA(1, 1, 1, 1)", host.Run("mouse 100 100"));
        string quit = host.Run("click 688 192");
        Assert.Contains("quit.Renderer.color = RGBA(1, 0, 0, 1)", quit);
        Assert.Contains("Quit", quit);
        Assert.Contains("LoadLevel 1", host.Run("click 496 192"));
    }

    [Fact]
    public void LevelsMenuMapOpensOnlyOpenLevels()
    {
        Host host = Play.Start("LevelsMenu");
        // Level 2 is unlocked, and its score of 60 gives all three stars. With level 1 that makes
        // two open levels, so six of the eight level buttons show as locked.
        PlayerPrefs.SetInt("LockedLevel2", 1);
        PlayerPrefs.SetInt("level2", 60);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Dordaza+Games", host.Run("click 600 280"));
        string map = host.Run("click 600 180");
        Assert.Equal(8, Play.Count(map, "Button LevelsMenu/level"));
        Assert.Equal(3, Play.Count(map, "DrawTexture on-stars"));
        Assert.Equal(6, Play.Count(map, "Button LevelsMenu/locked"));
        Assert.DoesNotContain("LoadLevel", host.Run("click 450 150"));
        string load = host.Run("click 300 150");
        Assert.Contains("LoadLevel 2", load);
        // Loading an open level also starts the device's activity indicator.
        Assert.Contains("Handheld.StartActivityIndicator", load);
    }

    [Fact]
    public void LevelsMenuQuitDialog()
    {
        Host host = Play.Start("LevelsMenu");
        Assert.Contains("Button yes at 230,330 80x79", host.Run("key Escape"));
        Assert.Contains("Button MainMenu/Start-off", host.Run("click 500 350"));
        Assert.Contains("Quit", host.Do("key Escape", "click 250 350"));
    }
}
