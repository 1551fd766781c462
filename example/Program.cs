// The start: does Unity's part for "Level 1" (Level1.cs) and plays the input typed to it,
// one line "SECONDS [KEY or BUTTON ...]" at a time, at 60 frames a second.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.AddScene("Level 1", Level1.Build);
SceneManager.LoadScene("Level 1");
Application.RunFrame(0f);
string line;
while (!Application.isQuitCalled && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0 || !float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
    {
        Console.Error.WriteLine($"skipped \"{line}\": SECONDS is not a number");
        continue;
    }
    Input.Hold(words.Skip(1).ToArray());
    for (int frame = 0; frame < Math.Round(seconds * 60) && !Application.isQuitCalled; frame++) Application.RunFrame(1f / 60);
    var player = Level1.player;
    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,6:F2}s  {1}  player {2}  lives {3}  scientist {4}  {5}",
        Time.time, SceneManager.activeScene, player != null ? $"({player.transform.position.x:F2}, {player.transform.position.y:F2})" : "none",
        Level1.lives != null ? Level1.lives.text.text : "none", Level1.scientist != null ? Level1.scientist.health.ToString() : "gone",
        PauseMenu_script.GameIsPaused ? "paused" : "playing"));
}
