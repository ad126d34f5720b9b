// Plays the engine's part: wakes QuitApplication, runs one frame for each line of standard input,
// and ends a round for each line of two scores.
using System;
using UnityEngine;

// Drives the score and round singletons and a QuitApplication component from standard input, one
// frame per line. A line of two integers, such as "3 1", sets both scores, records the round, then
// prepares and starts the next one. A line naming a KeyCode holds that key down for that frame.
bool quit = false;
Application.quitting += () => quit = true;
ManagerScore score = ManagerScore.Instance;
ManagerRounds manager = ManagerRounds.Instance;
score.onP1ScoreChanged += value => Console.WriteLine("player 1 score: " + value);
score.onP2ScoreChanged += value => Console.WriteLine("player 2 score: " + value);
manager.onRoundAdded += () => Console.WriteLine("round added, rounds won: " + manager.getRoundsWon(1) + "-" + manager.getRoundsWon(2));
manager.onMaxRounds += rounds =>
{
    // The count is read before clearRounds empties the list, so after three rounds this prints 3
    // and not 0.
    Console.WriteLine("match won by player " + manager.getWinner() + " after " + rounds.Count + " rounds");
    manager.clearRounds();
};
manager.onRoundPrepare += () => Console.WriteLine("next round prepared");
manager.onRoundStarted += () => Console.WriteLine("round started");

GameObject gameObject = new GameObject();
gameObject.AddComponent<QuitApplication>();
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    string[] scores = line.Split(' ');
    int p1, p2;
    // Reset on every line, so a key stays down for one frame only.
    Input.keyDown = KeyCode.None;
    if (scores.Length == 2 && int.TryParse(scores[0], out p1) && int.TryParse(scores[1], out p2))
    {
        score.p1Score = p1;
        score.p2Score = p2;
        manager.addRound(p1, p2);
        manager.PrepareRound();
        manager.StartRound();
    }
    else if (Enum.IsDefined(typeof(KeyCode), line))
    {
        Input.keyDown = Enum.Parse<KeyCode>(line);
    }
    gameObject.SendMessage("Update");
}
if (quit)
{
    Console.WriteLine("quit");
}
