// Does Unity's part: builds the scene "Game" and plays the moves (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Reassigned by BuildGame on every load of "Game", so a reload in the middle of the moves
    /// swaps in a fresh instance for the later moves and for the summary.
    /// </summary>
    public static GameScript game;
    static BtnLoadsScene sceneButton;

    public static void Main(string[] moves)
    {
        // Time.time is static and outlives earlier runs in the same process, so the clock restarts
        // at zero here.
        Time.time = 0;
        SceneManager.buildSettings["Game"] = BuildGame;
        SceneManager.LoadScene("Game");
        // A number waits that many seconds and then paints if the Paint element is still active,
        // so "0" paints again with no frame in between; any other text goes to the scene button as
        // a scene name.
        foreach (var move in moves)
            if (float.TryParse(move, out var seconds))
            {
                Pass(seconds);
                if (game.uiElements[0].activeSelf) game.uiElements[1].GetComponent<ArrowScript>().LetsPaint();
            }
            else sceneButton.LoadScene(move);
        Pass(1);
        Console.WriteLine($"painted {game.paintedElements.Count(p => p.activeSelf)} of 6, face {game.housesFace.sprite?.name ?? "plain"}, panel {(game.excellentPanel.activeSelf ? "Excellent" : game.gameOverPanel.activeSelf ? "Game over" : "none")}");
    }

    /// <summary>
    /// Fifty fixed frames a second: 0.2 gives 10 Step calls and 3.8 gives 190.
    /// </summary>
    static void Pass(float seconds) { for (var frames = MathF.Round(seconds * 50); frames-- > 0;) Time.Step(); }

    static void BuildGame()
    {
        game = new GameObject("Game").AddComponent<GameScript>();
        // Both fields share one array of six hidden parts.
        game.paintedElements = game.paintedElementSprites = Enumerable.Range(1, 6).Select(i => new GameObject("Part " + i) { activeSelf = false }.AddComponent<SpriteRenderer>().gameObject).ToArray();
        game.colorPalettes = new[] { new GameObject("Warm") { activeSelf = false }, new GameObject("Cool") { activeSelf = false } };
        // Each palette: three colours in a row, the third wrong.
        for (var i = 0; i < 6; i++)
        {
            var palette = game.colorPalettes[i / 3];
            var color = new GameObject(palette.name + (i % 3 + 1)) { tag = "Color" };
            // Parenting keeps each colour inactive in the hierarchy while its palette is hidden,
            // which keeps it out of FixedUpdate and the trigger checks.
            color.transform.parent = palette.transform;
            // The x positions are -1, 0.5 and 2, which are 1.5 apart, so colours never overlap one
            // another as unit boxes; the arrow starts at the origin before any script moves it, so
            // it overlaps only the second colour.
            color.transform.position = new(i % 3 * 1.5f - 1, 0);
            color.AddComponent<Collider2D>();
            var script = color.AddComponent<ColorScript>();
            script.gameController = game;
            // For example, i = 4 gives (0.8, 0.2, 0), and all six colours differ.
            script.myColor = new(i / 5f, 1 - i / 5f, i % 2);
            script.isRightColor = i % 3 < 2;
        }
        var arrow = new GameObject("Arrow");
        arrow.AddComponent<Rigidbody2D>();
        arrow.AddComponent<Collider2D>();
        arrow.AddComponent<ArrowScript>();
        game.uiElements = new[] { new GameObject("Paint"), arrow };
        game.gameOverPanel = new GameObject("Game over") { activeSelf = false };
        game.excellentPanel = new GameObject("Excellent") { activeSelf = false };
        game.housesFace = new GameObject("Face").AddComponent<SpriteRenderer>();
        game.excellentFace = new Sprite { name = "cheerful" };
        game.gameOverFace = new Sprite { name = "sad" };
        sceneButton = new GameObject("Scene button").AddComponent<BtnLoadsScene>();
    }
}
