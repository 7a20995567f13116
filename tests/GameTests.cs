/*
 * Drives the example program through xUnit with fixed lists of moves, capturing console output to
 * check the warnings and the summary line, then inspects the static Program.game. Each Play call
 * rebuilds the scene but shares the engine's static state with earlier calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the engine's state is shared.
public class GameTests
{
    static string Play(params string[] moves)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(moves);
        return output.ToString();
    }

    [Fact]
    public void PaintUsesTheColourTheArrowLastEntered()
    {
        // The 0.2 s wait is 10 frames and the 3.8 s wait is 190 more, with a paint after each.
        var output = Play("0.2", "3.8");
        var game = Program.game;
        Assert.Same(game.colorPalettes.Single(palette => palette.activeSelf), game.thePalette);
        Assert.Contains("No color touched.", output);
        Assert.Contains("painted 1 of 6", output);
        Assert.Equal(GameObject.all.Single(o => o.name == game.thePalette.name + 2).GetComponent<ColorScript>().myColor, game.currentElement.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void RoundEndsWithSixRightColoursOrAfterAWrongOne()
    {
        Assert.Contains("painted 6 of 6, face cheerful, panel Excellent", Play("0.6", "0", "0", "0", "0", "0"));
        // Waits of 2.1 s (105 frames) and 2.9 s (145 frames) fall between the last paints.
        foreach (var moves in new[] { "0.6 0 0 0 0 2.1", "0.6 0 0 0 2.9 0.3" })
            Assert.Contains("painted 6 of 6, face sad, panel Game over", Play(moves.Split(' ')));
        Assert.DoesNotContain(Program.game.uiElements.Append(Program.game.thePalette), element => element.activeSelf);
    }

    [Fact]
    public void SceneButtonLoadsAListedSceneOnly()
    {
        var output = Play("0.6", "Menu", "0.1");
        Assert.Contains("Menu is not in the build settings.", output);
        Assert.Contains("painted 2 of 6", output);
        // Loading "Game" again builds a fresh scene with nothing painted.
        Assert.Contains("painted 0 of 6", Play("0.6", "Game"));
    }
}
