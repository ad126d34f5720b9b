/*
 * Holds both players' current scores in one lazily created shared instance. Setting p1Score or
 * p2Score stores the value and raises the matching event with it.
 */
using UnityEngine;
public class ManagerScore
{
    /// <summary>
    /// Writing these public fields directly changes the score without raising any event.
    /// </summary>
    public int _p1Score = 0;
    public int _p2Score = 0;
    
    static ManagerScore instance;
    public static ManagerScore Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ManagerScore();

            }
            return instance;
        }

    }
    private ManagerScore()
    {

    }


    public event System.Action<int> onP1ScoreChanged;
    public event System.Action<int> onP2ScoreChanged;


    public int p1Score
    {
		get
		{
            return _p1Score;
		}
		set
		{
            _p1Score = value;

            if (onP1ScoreChanged != null)
            {
                onP1ScoreChanged(value);
            }
        }
    }
    public int p2Score
    {
        get
        {
            return _p2Score;
        }
        set
        {
            _p2Score = value;

            if (onP2ScoreChanged != null)
            {
                onP2ScoreChanged(value);
            }
        }
    }
}
