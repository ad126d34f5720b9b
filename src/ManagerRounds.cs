/*
 * Tracks a match as a list of per-round score pairs, held in one lazily created shared instance.
 * addRound stores a result, raises onRoundAdded, then raises onMaxRounds with the whole list once
 * either player reaches maxWinningRounds wins. getRoundsWon and getWinner recount the list on
 * every call, and a tied round counts for neither player. PrepareRound and StartRound only forward
 * to their events.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManagerRounds
{
    static ManagerRounds instance;
    /// <summary>
    /// Wins needed to end the match: with 2, the second round won by the same player raises
    /// onMaxRounds.
    /// </summary>
    public int maxWinningRounds = 2;
    public static ManagerRounds Instance
    {
        get
        {
            
            if (instance == null)
            {
                instance = new ManagerRounds();

            }
            return instance;
        }

    }
    private ManagerRounds()
    {

    }

    public List<Round> rounds = new List<Round>();

    // start next round calls
    public event System.Action onRoundPrepare; // call this when the round is finished and we start to count down to next round
    public event System.Action onRoundStarted; //call this when the prepare round thing is finished and we start the round


    public void PrepareRound()
	{
        if (onRoundPrepare != null)
        {
            onRoundPrepare();
        }
    }

    public void StartRound()
	{
        if (onRoundStarted != null)
        {
            onRoundStarted();
        }
    }

    public event System.Action<List<Round>> onMaxRounds;
    public void clearRounds()
	{
        rounds.Clear();
        // A new list replaces the old one, so a list reference handed out earlier, such as through
        // onMaxRounds, stops tracking new rounds.
        rounds = new List<Round>();
	}
    public event System.Action onRoundAdded;
	public void addRound(int p1Score, int p2Score)
	{
        Round newRound = new Round(p1Score, p2Score);
        rounds.Add(newRound);


        if (onRoundAdded != null)
		{
            onRoundAdded();
		}

        // This check runs after onRoundAdded, so listeners see the new round first. It fires again
        // on each later addRound while a player stays at or above the threshold.
        if (getRoundsWon(1) >= maxWinningRounds || getRoundsWon(2) >= maxWinningRounds)
		{
			if (onMaxRounds != null)
			{
                onMaxRounds(rounds);
			}
		}

	}

    public int getRoundsWon(int playerNumber)
	{
        int p1RoundsWon = 0;
        int p2RoundsWon = 0;
		foreach (Round r in rounds)
		{
			if (r.p1Score > r.p2Score)
			{
                p1RoundsWon++;
			}
            else if (r.p1Score < r.p2Score)
			{
                p2RoundsWon++;
			}
		}

        // Any player number other than 1 or 2 gets 0.
        if (playerNumber == 1)
		{
            return p1RoundsWon;
		}
		else if (playerNumber == 2)
		{
            return p2RoundsWon;
        }
		else
		{
            return 0;
		}


	}

    public int getWinner()
	{
        int p1RoundsWon = 0;
        int p2RoundsWon = 0;
        foreach (Round r in rounds)
        {
            if (r.p1Score > r.p2Score)
            {
                p1RoundsWon++;
            }
            else if (r.p1Score < r.p2Score)
            {
                p2RoundsWon++;
            }
        }

        // For example, rounds 3-1, 0-2 and 2-2 give one win each, so the result is 0.
        if (p1RoundsWon > p2RoundsWon)
		{
            return 1;
		}
        else if (p1RoundsWon < p2RoundsWon)
		{
            return 2;
		}
        else
		{
            return 0;
		}
    }
}
