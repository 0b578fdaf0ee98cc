/*
 * Drives the game through Player as console input would, checking scene changes, the
 * number-guessing games and the luck game. The first test feeds Main a script and compares
 * everything it prints; the others call Open and Click directly and read widgets from
 * Player.fields. Player relies on static state (SceneManager.loading, Application.quitting) and
 * the tests redirect Console, so the assembly attribute runs the tests one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    [Fact]
    public void MainOpensOnMainMenuAndQuitGameEndsIt()
    {
        StringWriter output = new StringWriter();
        // "Credits" is never read: Main returns as soon as QuitGame sets quitting, so the output
        // holds only the opening menu.
        Console.SetIn(new StringReader("QuitGame\nCredits\n"));
        Console.SetOut(output);
        Player.Main();
        // Removing \r lets the comparison pass with either line ending.
        Assert.Equal("MainMenu\nCommands: Credits PcVsPlayerRanButton PcVsPlayerButton QuitGame\n", output.ToString().Replace("\r", ""));
    }

    [Theory]
    [InlineData("MainMenu", "Credits", "credits")]
    [InlineData("MainMenu", "PcVsPlayerButton", "PcVsPlayer")]
    [InlineData("MainMenu", "PcVsPlayerRanButton", "PcVsPlayerRan")]
    [InlineData("credits", "Back", "MainMenu")]
    [InlineData("PcVsPlayer", "Easy", "EasyPVsPc")]
    [InlineData("PcVsPlayer", "Medium", "MediumPVsPc")]
    [InlineData("PcVsPlayer", "Hard", "HardPVcPc")]
    [InlineData("PcVsPlayer", "Back", "MainMenu")]
    [InlineData("PcVsPlayerRan", "Play", "RandomPVsPc")]
    [InlineData("PcVsPlayerRan", "Back", "MainMenu")]
    [InlineData("EasyPVsPc", "Back", "PcVsPlayer")]
    [InlineData("MediumPVsPc", "Back", "PcVsPlayer")]
    [InlineData("HardPVcPc", "Back", "PcVsPlayer")]
    [InlineData("RandomPVsPc", "Back", "MainMenu")]
    public void ButtonLoadsItsScene(string scene, string button, string next)
    {
        Player player = new Player();
        player.Open(scene);
        player.Click(button);
        Assert.Equal(next, player.scene);
    }

    [Theory]
    [InlineData("EasyPVsPc", 10)]
    [InlineData("MediumPVsPc", 100)]
    [InlineData("HardPVcPc", 1000)]
    public void HintsLeadToTheNumberAndPlayAgainStartsOver(string scene, int top)
    {
        Player player = new Player();
        player.Open(scene);
        Text text = (Text)player.fields["text"];
        GameObject btn = (GameObject)player.fields["btn"];
        string opening = "Guess A Number Between 0 And " + top;
        // The second round checks that PlayAgain restores the opening prompt and hides btn again.
        for (int round = 0; round < 2; round++)
        {
            Assert.Equal(opening, text.text);
            Assert.False(btn.activeSelf);
            player.Click("GetInput abc");
            Assert.Equal(opening, text.text);
            int low = 0, high = top, guess = 0, guesses = 0;
            // Binary search over 0..top driven by the hints. With top 10 the first guess is 5; a
            // "Greather" hint narrows the range to 0..4, so the next guess is 2. The low <= high
            // guard ends the loop even if the hints never lead to a win.
            while (!btn.activeSelf && low <= high)
            {
                guess = (low + high) / 2;
                player.Click("GetInput " + guess);
                guesses++;
                Assert.Equal("", ((InputField)player.fields["input"]).text);
                if (text.text.Contains("Greather"))
                {
                    high = guess - 1;
                }
                else if (text.text.Contains("Less"))
                {
                    low = guess + 1;
                }
            }
            // guess and guesses hold the values from the winning click.
            Assert.Equal("You Guessed Correctly, The Number Was:" + guess + " It Took You " + guesses + " Guess(ess), Do You Want To Play Again ?", text.text);
            Assert.True(btn.activeSelf);
            player.Click("PlayAgain");
        }
    }

    [Fact]
    public void LuckGameScoresMatchesAndCountsTriesDown()
    {
        // The CPU number is random, so whole games are replayed with a fresh Player until at least
        // one try matches; a game with no matches ends after eight clicks.
        bool matched = false;
        while (!matched)
        {
            Player player = new Player();
            player.Open("RandomPVsPc");
            Text score = (Text)player.fields["txtscore"], tries = (Text)player.fields["Txttries"];
            Assert.Equal("Score: 0", score.text);
            Assert.Equal("Tries Left 8", tries.text);
            int scoreInt = 0, triesLeft = 8;
            while (triesLeft > 0)
            {
                // The CPU number is read before the click, with its label rewritten to the
                // player's label, so a match means the number shown after the click equals the one
                // shown before it.
                string cpu = ((Text)player.fields["txtrnd"]).text.Replace("CPU Number: ", "Your Number: ");
                player.Click("Calculate");
                bool match = ((Text)player.fields["txtyour"]).text == cpu;
                matched |= match;
                scoreInt += match ? 1 : 0;
                // A match adds two tries and a miss takes one away: 8, then a miss gives 7, then a
                // match gives 9.
                triesLeft += match ? 2 : -1;
                Assert.Equal(match ? "You found it ! " : "try again", ((Text)player.fields["msg"]).text);
                Assert.Equal("Score: " + scoreInt, score.text);
                Assert.Equal("Tries Left " + triesLeft, tries.text);
            }
            Assert.True(((Button)player.fields["btn"]).interactable);
            // With no tries left, one more Calculate must switch the button off.
            player.Click("Calculate");
            Assert.False(((Button)player.fields["btn"]).interactable);
        }
    }
}
