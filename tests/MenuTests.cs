/*
 * Exercises the menu and setup scripts. These cover the player-count and control-scheme choices
 * saved to PlayerPrefs, the in-race controls and second car those choices select, web links,
 * buttons that load menus, the screen size and the store window. Choices are sent as messages
 * named after the buttons, and most are followed by a frame before the screen is checked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void PlayerCountAsksForTheSchemeOrShowsTheTracks()
    {
        // The mobile button and the tracks start hidden so that the test can see which answer
        // shows them.
        var menu = Wire(Part<NoOfPlayers>());
        menu.mobilebutton.SetActive(false);
        menu.track1.gameObject.SetActive(false);
        SceneRunner.Frame();
        Assert.Equal("How Many Players?", menu.mainmenutext.text.Trim());
        Assert.False(menu.careermodebutton.activeSelf);

        // One player leads to the question about the control scheme. Two players skip that
        // question: controls and camera are saved as 1, the tracks show and the mobile button
        // hides.
        menu.gameObject.SendMessage("player1");
        SceneRunner.Frame();
        Assert.Equal("Are you on Mobile or Tablet?", menu.mainmenutext.text.Trim());
        Assert.True(menu.mobilebutton.activeSelf);
        Assert.False(menu.track1.gameObject.activeSelf);

        menu.gameObject.SendMessage("player2");
        SceneRunner.Frame();
        Assert.Equal("Pick A Track", menu.mainmenutext.text);
        Assert.Equal(1, PlayerPrefs.GetFloat("controls"));
        Assert.Equal(1, PlayerPrefs.GetFloat("camera"));
        Assert.True(menu.track1.gameObject.activeSelf);
        Assert.False(menu.mobilebutton.activeSelf);
    }

    [Fact]
    public void ControlSchemeIsSavedAndShowsTheTracks()
    {
        var menu = Wire(Part<Controls>());
        menu.track1.gameObject.SetActive(false);
        SceneRunner.Frame();
        Assert.Equal(0, PlayerPrefs.GetFloat("controls"));
        Assert.False(menu.track1.gameObject.activeSelf);

        // Mobile saves scheme 2 for both controls and camera, adds the brake hint and hides the
        // online logos. Tablet saves 1 and drops the hint. Either choice shows the tracks.
        menu.gameObject.SendMessage("mobile");
        SceneRunner.Frame();
        Assert.Equal(2, PlayerPrefs.GetFloat("controls"));
        Assert.Equal(2, PlayerPrefs.GetFloat("camera"));
        Assert.Equal("Middle Of Screen Is Brake, Pick A Track or Select Career Mode", menu.mainmenutext1.text);
        Assert.True(menu.track1.gameObject.activeSelf);
        Assert.False(menu.onlinelogos.activeSelf);

        menu.gameObject.SendMessage("tablet");
        SceneRunner.Frame();
        Assert.Equal(1, PlayerPrefs.GetFloat("controls"));
        Assert.Equal(1, PlayerPrefs.GetFloat("camera"));
        Assert.Equal("Pick A Track or Select Career Mode", menu.mainmenutext1.text);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void SavedSchemePicksTheInRaceControls(float scheme)
    {
        // Scheme 2 means mobile: its steering button and its M control show and the others hide.
        // Scheme 1 does the reverse.
        PlayerPrefs.SetFloat("controls", scheme);
        var controls = Wire(Part<MobileOrTablet>());
        SceneRunner.Frame();
        bool mobile = scheme == 2;
        Assert.Equal(!mobile, controls.player1left.activeSelf);
        Assert.Equal(!mobile, controls.player1brakeT.gameObject.activeSelf);
        Assert.Equal(mobile, controls.player1leftmobile.activeSelf);
        Assert.Equal(mobile, controls.player1leftM.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void PlayerCountPicksTheSecondCarAndTheSteering(float players)
    {
        // Two players show player 2's car, the two-player steering and the lap display, and they
        // hide player 2's AI car and the one-player steering. One player does the reverse.
        PlayerPrefs.SetFloat("noofplayers", players);
        var race = Wire(Part<NoOfPlayersingame>());
        SceneRunner.Frame();
        bool two = players == 2;
        Assert.Equal(two, race.player2car.activeSelf);
        Assert.Equal(!two, race.player2ai.activeSelf);
        Assert.Equal(!two, race.oneplayerleft.activeSelf);
        Assert.Equal(two, race.players2left.activeSelf);
        Assert.Equal(two, race.player1left.gameObject.activeSelf);
        Assert.Equal(two, race.lapdisplay.enabled);
    }

    [Fact]
    public void LinksOpenTheirAddressOnClick()
    {
        var link = Part<LinkstoWebPages>();
        // Selection 6 has no link, so nothing opens. Selections 1 to 5 should each open a
        // different address.
        link.selected = 6;
        link.gameObject.SendMessage("OnMouseDown");
        Assert.Null(Application.openedURL);

        var opened = new HashSet<string>();
        for (link.selected = 1; link.selected <= 5; link.selected++)
        {
            link.gameObject.SendMessage("OnMouseDown");
            opened.Add(Application.openedURL);
        }
        Assert.Equal(5, opened.Count);
        Assert.Contains("http://www.league-one.example/", opened);
    }

    [Fact]
    public void MenuButtonsLoadTheirMenus()
    {
        // Each Restart loads its menu at once. By the next frame, no object named part can be
        // found.
        Part<MainMenuButton>().gameObject.SendMessage("Restart");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Part<MainMenuButtonHover>().gameObject.SendMessage("Restart");
        Assert.Equal("MainMenuHover", Application.loadedLevelName);
        SceneRunner.Frame();
        Assert.Null(GameObject.Find("part"));

        // The banger button mutes the audio, shows its advert and hides the canvas on the first
        // frame. Nothing loads at 2.9 seconds; at 3 seconds the volume returns to 1 and the banger
        // menu loads.
        SceneRunner.Reset();
        var banger = Wire(Part<MainMenuButtonBanger>());
        banger.advert.SetActive(false);
        SceneRunner.Frame();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(banger.advert.activeSelf);
        Assert.False(banger.canvas.activeSelf);
        SceneRunner.Run(2.9f);
        Assert.Null(Application.loadedLevelName);
        SceneRunner.Run(0.1f);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("MainMenuBanger", Application.loadedLevelName);
    }

    [Fact]
    public void ScreenIsSetTo400By240FullScreen()
    {
        // Adding the component and running one frame sets a 400 by 240 full-screen mode.
        Part<ScreenResoultion>();
        SceneRunner.Frame();
        Assert.Equal((400, 240, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void StoreWindowIsOpenAfterTheFirstFrame()
    {
        // The store window object appears only during the first frame, not when the component is
        // added.
        Part<Soomla.Store.Example.Example>();
        Assert.Null(GameObject.Find("ExampleWindow"));
        SceneRunner.Frame();
        Assert.NotNull(GameObject.Find("ExampleWindow"));
    }
}
