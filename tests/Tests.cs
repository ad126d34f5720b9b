/*
 * Tests QuitApplication, ManagerRounds and ManagerScore by playing the engine directly: each test
 * sets Input.keyDown and sends Update to run a frame. ManagerRounds and ManagerScore are
 * singletons shared by every test, and handlers added in one test are never removed. The
 * ManagerRounds tests therefore clear rounds first and count only with their own local variables.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class QuitApplicationTests
{
    [Fact]
    public void KeptAcrossLoadsAndQuitsOnEscapeOnly()
    {
        int quits = 0;
        Application.quitting += () => quits++;
        GameObject gameObject = new GameObject();
        gameObject.AddComponent<QuitApplication>();
        Assert.True(gameObject.keptAcrossSceneLoads);

        Input.keyDown = KeyCode.None;
        gameObject.SendMessage("Update");
        Input.keyDown = KeyCode.Space;
        gameObject.SendMessage("Update");
        Assert.Equal(0, quits);
        Input.keyDown = KeyCode.Escape;
        gameObject.SendMessage("Update");
        Assert.Equal(1, quits);
    }
}

public class ManagerRoundsTests
{
    ManagerRounds manager = ManagerRounds.Instance;

    public ManagerRoundsTests()
    {
        // xUnit builds a new instance for each test, so this runs before every test and each one
        // starts with no rounds.
        manager.clearRounds();
    }

    [Fact]
    public void PrepareAndStartRaiseTheirEvents()
    {
        int prepared = 0, started = 0;
        manager.onRoundPrepare += () => prepared++;
        manager.onRoundStarted += () => started++;
        manager.PrepareRound();
        Assert.Equal(1, prepared);
        manager.StartRound();
        Assert.Equal(1, started);
    }

    [Fact]
    public void AddRoundRecordsAndRaisesMaxRoundsAtTheLimit()
    {
        int added = 0;
        List<Round> handed = null;
        manager.onRoundAdded += () => added++;
        manager.onMaxRounds += rounds => handed = rounds;
        manager.addRound(3, 1);
        manager.addRound(0, 2);
        Assert.Equal(2, added);
        // Two rounds are below the limit, so no handler has fired yet. The third round reaches the
        // limit and hands over the manager's own list.
        Assert.Null(handed);
        manager.addRound(5, 4);
        Assert.Equal(3, added);
        Assert.Same(manager.rounds, handed);
        Assert.Equal(3, handed.Count);
    }

    [Fact]
    public void CountsWinsAndClearStartsANewMatch()
    {
        manager.addRound(1, 3);
        manager.addRound(2, 0);
        manager.addRound(0, 2);
        // Player 1 won only the 2-0 round and player 2 won the other two, so the count is 1-2 and
        // player 2 is the winner.
        Assert.Equal(1, manager.getRoundsWon(1));
        Assert.Equal(2, manager.getRoundsWon(2));
        Assert.Equal(2, manager.getWinner());
        manager.clearRounds();
        Assert.Empty(manager.rounds);
        Assert.Equal(0, manager.getRoundsWon(2));
    }

    [Fact]
    public void TiesCountForNoneOtherPlayersGetZeroAndEqualWinsNoWinner()
    {
        manager.addRound(2, 2);
        Assert.Equal(0, manager.getRoundsWon(1));
        Assert.Equal(0, manager.getRoundsWon(2));
        manager.addRound(4, 1);
        Assert.Equal(0, manager.getRoundsWon(3));
        manager.addRound(1, 4);
        // After 4-1 and 1-4 each player has one win, and the 2-2 round counts for neither, so
        // getWinner gives 0.
        Assert.Equal(0, manager.getWinner());
    }
}

public class ManagerScoreTests
{
    [Fact]
    public void AssigningAScoreTellsThatPlayersListeners()
    {
        ManagerScore score = ManagerScore.Instance;
        List<string> told = new List<string>();
        score.onP1ScoreChanged += value => told.Add("p1 " + value);
        score.onP2ScoreChanged += value => told.Add("p2 " + value);
        score.p1Score = 3;
        score.p2Score = 5;
        Assert.Equal(new[] { "p1 3", "p2 5" }, told);

        // Assigning _p1Score directly tells no listener, so told still holds only two entries.
        score._p1Score = 7;
        Assert.Equal(2, told.Count);
    }
}
