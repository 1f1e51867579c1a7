/*
 * Plays career banger races through to their end. Each test gets a player car, an AI car and a
 * sector trigger filled with cars; Race sets up CircuitIdProgression for a circuit id. The tests
 * check the race messages, the timed end sequence, the level loaded afterwards and the title count
 * saved in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CareerTests : SceneTest
{
    readonly PlayerCarBanger player;
    readonly PositionOrderCBangers1player positions;
    readonly AIcarBanger bailey;

    /// <summary>
    /// Each GameObject field of the sector first gets a fresh AI banger. The named fields are then
    /// replaced with the AI car kept for the loss test and with the two player cars, and player 2's
    /// car is hidden as in a one-player race.
    /// </summary>
    public CareerTests()
    {
        player = Car<PlayerCarBanger>("player1");
        bailey = Car<AIcarBanger>();
        positions = Part<PositionOrderCBangers1player>("sector");
        positions.gameObject.AddComponent<Collider>();
        foreach (var field in typeof(PositionOrderCBangers1player).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            field.SetValue(positions, Car<AIcarBanger>().gameObject);
        }
        positions.Bailey = bailey.gameObject;
        positions.player1 = player.gameObject;
        positions.player2real = Car<PlayerCarBanger>("player2").gameObject;
        positions.player2real.SetActive(false);
        Wire(positions);
    }

    /// <summary>
    /// Builds and wires the race controller for one circuit id. The advert and the fireworks start
    /// hidden so that the tests can see them switched on.
    /// </summary>
    CircuitIdProgression Race(int circuit)
    {
        var race = Wire(Part<CircuitIdProgression>());
        race.circuitid = circuit;
        race.playercar = player.gameObject;
        race.positions = positions.gameObject;
        race.advert.SetActive(false);
        race.fireworks.SetActive(false);
        return race;
    }

    /// <summary>Passes the sector trigger with distance 1, then drives on to distance 102.</summary>
    void Finish()
    {
        // The ranking is taken when the player enters the sector at distance 1. The loss test gets
        // a second place by giving another car checkpoint 4 before this.
        Pass(player, "1");
        Enter(player.gameObject, positions.gameObject);
        for (int lap = 0; lap < 11; lap++)
        {
            // The first round skips Lap's first entry. Eleven rounds and then checkpoints 1, 2 and
            // 3 give 11 × 9 + 3 = 102.
            Pass(player, Lap.Skip(lap == 0 ? 1 : 0).ToArray());
        }
        Pass(player, "1", "2", "3");
        Assert.Equal(102, player.distance);
    }

    [Fact]
    public void ChampionshipWinShowsItsSequenceLoadsTheNextLevelAndSavesOneTitle()
    {
        // Two European titles are saved. Circuit 5 shows the title-race message on the first frame
        // and should count a win as a third title.
        PlayerPrefs.SetInt("European", 2);
        var race = Race(5);
        SceneRunner.Frame();
        Assert.Equal("European Title 2015 Race.", race.endofracetext.text);
        SceneRunner.Run(5);
        Assert.Equal("", race.endofracetext.text);
        Assert.False(race.showonce);
        // The message started again in each frame of those five seconds clears itself five
        // seconds later, so the race runs on to ten seconds before it finishes.
        SceneRunner.Run(5);
        Assert.Equal("", race.endofracetext.text);

        // Finishing first shows the champion message and the fireworks. Eight seconds later the
        // cars and the canvas are hidden and the advert counts down from about 30 seconds.
        Finish();
        Assert.True(positions.first);
        Assert.Equal("You Are The European Champion!", race.endofracetext.text);
        Assert.True(race.fireworks.activeSelf);
        SceneRunner.Run(8);
        Assert.False(race.CarCollection.activeSelf);
        Assert.False(race.canvas.activeSelf);
        Assert.True(race.advert.activeSelf);
        Assert.Matches("^Closing in (29|30).0$", race.adverttimeleft.text);
        // Only the first frame at distance 102 starts the sequence, so no later one rewrites it.
        string advert = race.adverttimeleft.text;
        SceneRunner.Run(1);
        Assert.Equal(advert, race.adverttimeleft.text);
        // When the countdown ends, the next level loads and the saved title count has gone from 2
        // to 3.
        SceneRunner.Run(30);
        Assert.Equal("eurotoprace", Application.loadedLevelName);
        SceneRunner.UsePrefsFile(prefsFile);
        Assert.Equal(3, PlayerPrefs.GetInt("European", 0));
    }

    [Fact]
    public void LossShowsItsMessageAndGoesDownAGradeWithNoTitle()
    {
        var race = Race(5);
        // Checkpoint 4 puts this AI car ahead of the player's distance of 1 at the sector. The
        // race then ends as a loss: no fireworks, a drop to the red grade after 39 seconds, and no
        // title saved.
        Pass(bailey, "4");
        Finish();
        Assert.False(positions.first);
        Assert.Equal("Unlucky Back To Red", race.endofracetext.text);
        Assert.False(race.fireworks.activeSelf);
        SceneRunner.Run(39);
        Assert.Equal("redtoprace", Application.loadedLevelName);
        SceneRunner.UsePrefsFile(prefsFile);
        Assert.Equal(0, PlayerPrefs.GetInt("European", 0));
    }

    [Fact]
    public void Circuit323GoesBackToTheMainMenuFromFirstPlace()
    {
        // Circuit 323 shows the ten-lap message. After the finish it keeps the canvas up for at
        // least 14.9 seconds and returns to the banger main menu within 31 more.
        var race = Race(323);
        SceneRunner.Frame();
        Assert.Equal("10 Lap Race So Lets Get Racing!", race.endofracetext.text);
        Finish();
        Assert.Equal("Race Over, Waiting For Others To Finish.", race.endofracetext.text);
        SceneRunner.Run(14.9f);
        Assert.True(race.canvas.activeSelf);
        SceneRunner.Run(31);
        Assert.Equal("MainMenuBanger", Application.loadedLevelName);
    }
}
