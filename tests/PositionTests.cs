/*
 * Checks the position displays of the sector triggers. Rank builds a sector with a car in each of
 * its GameObject fields, gives some of the cars checkpoints, sends the ranked car into the trigger
 * and returns the text that shows its place. A car with the same distance counts as ahead, and the
 * text hides again after two seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PositionTests : SceneTest
{
    /// <summary>Builds a sector trigger whose cars carry the AI or the player's script as its
    /// fields name them, gives the named cars their checkpoints, lets the ranked car enter the
    /// sector, and returns the position text.</summary>
    static Text Rank<T, TAi, TPlayer>(string ranked, string text, params (string Car, string Checkpoint)[] passes)
        where T : MonoBehaviour, new() where TAi : MonoBehaviour, new() where TPlayer : MonoBehaviour, new()
    {
        // Reset clears the previous scene, so one test can rank several sector types in turn.
        SceneRunner.Reset();
        T sector = Part<T>("sector");
        sector.gameObject.AddComponent<Collider>();
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // Only the player1 and player2real fields get the player's script, on cars named
            // player1 and player2; every other field gets an AI car.
            MonoBehaviour car = field.Name == "player1" ? Car<TPlayer>("player1") : field.Name == "player2real" ? Car<TPlayer>("player2") : Car<TAi>();
            field.SetValue(sector, car.gameObject);
        }
        Wire(sector);
        foreach ((string car, string checkpoint) in passes)
        {
            Pass(Car(sector, car).transform, checkpoint);
        }
        // The ranked car enters only after all the passes, so its place reflects every checkpoint
        // given above.
        Enter(Car(sector, ranked), sector.gameObject);
        return (Text)typeof(T).GetField(text).GetValue(sector);
    }

    /// <summary>
    /// Reads a car by the name of its field, so a pass can name any field of the sector.
    /// </summary>
    static GameObject Car(MonoBehaviour sector, string name)
    {
        return (GameObject)sector.GetType().GetField(name).GetValue(sector);
    }

    [Fact]
    public void SixCarSectorsRankByDistanceWithTiesBehindForTwoSeconds()
    {
        var passes = new[] { ("player1", "5"), ("car2purple", "5"), ("car1gold", "7"), ("player2", "8"), ("player2real", "3") };
        // Player 1 at 5 ranks behind the cars at 8 and 7 and behind the other car at 5, so it is
        // fourth. The text is still shown at 1.9 seconds and is hidden by 2.1.
        Text shown = Rank<PositionOrderC, AIcar, PlayerCar>("player1", "p1position", passes);
        Assert.Equal("Pos : 4", shown.text);
        SceneRunner.Run(1.9f);
        Assert.True(shown.enabled);
        SceneRunner.Run(0.2f);
        Assert.False(shown.enabled);

        // With two players, player 2's own car is ranked in place of its AI car.
        Assert.Equal("Pos : 3", Rank<PositionOrderCPlayer1when2player, AIcar, PlayerCar>("player1", "p1position", passes).text);
        // Player 1 is third, behind only 7 and the other 5, once player 2's car at 3 is ranked in
        // place of the car at 8. Player 2's car at 3 is fourth, behind 5, 5 and 7.
        Assert.Equal("Pos : 4", Rank<PositionOrderCplayer2, AIcar, PlayerCar>("player2real", "p2position", passes).text);
    }

    [Fact]
    public void BangerSectorsRankTwelveCarsWithTiesBehindForTwoSeconds()
    {
        var passes = new[] { ("player1", "5"), ("Bailey", "5"), ("Tyler", "7"), ("player2", "8"), ("player2real", "3") };
        // In the banger sectors the car at 8 still counts when there are two players. Player 1 is
        // fourth in both sectors, and player 2's car at 3 is fifth, behind 5, 5, 7 and 8.
        Text shown = Rank<PositionOrderCBangers1player, AIcarBanger, PlayerCarBanger>("player1", "p1position", passes);
        Assert.Equal("Pos : 4", shown.text);
        SceneRunner.Run(2.1f);
        Assert.False(shown.enabled);

        shown = Rank<PositionOrderCBangersP1when2player, AIcarBanger, PlayerCarBanger>("player1", "p1position", passes);
        Assert.Equal("Pos : 4", shown.text);
        SceneRunner.Run(2.1f);
        Assert.False(shown.enabled);
        Assert.Equal("Pos : 5", Rank<PositionOrderCBangersP2when2player, AIcarBanger, PlayerCarBanger>("player2real", "p2position", passes).text);
    }
}
