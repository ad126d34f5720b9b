/// <summary>
/// Holds the two players' scores for one finished round.
/// </summary>
public class Round
{
    public int p1Score;
    public int p2Score;

    public Round(int p1Score, int p2Score)
    {
        this.p1Score = p1Score;
        this.p2Score = p2Score;
    }
}
