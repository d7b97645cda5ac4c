/*
 * Runs GuessGame.Main end to end by swapping Console input and output for strings, then checks the
 * printed transcript. Each test feeds one scripted session, where the first line of each round
 * answers the level prompt: 4 opens range setting with a minimum and a maximum, and 1 to 3 pick a
 * level. Play puts the real console back in a finally block, so a failed run cannot leave the next
 * test reading the script.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace GuessGame.Tests
{
    // All tests share one class, so xunit runs them one after another: Console and the range are process-wide.
    public class GuessGameTests
    {
        // Setting the range to 5..5 makes the target always 5; with 1..10000, a guess of 1 is always
        // smaller and 10000 always larger than it.
        private const string RangeFiveToFive = "4\n5\n5\n";

        // The game ends the process at end of input; this reader fails the test there instead.
        private class Input : StringReader
        {
            public Input(string text) : base(text)
            {
            }

            public override string ReadLine() => base.ReadLine() ?? throw new EndOfStreamException("The game asked for more input.");
        }

        private static string Play(string input)
        {
            // These are saved so the finally block can restore whatever console was in place
            // before the game took it over.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new Input(input));
                Console.SetOut(output);
                GuessGame.Main();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            // Input is not echoed, so each reply follows its prompt on the same line, as the
            // asserts below expect.
            return output.ToString();
        }

        /// <summary>
        /// Escape makes parentheses, dots and slashes match literally, and the count covers only
        /// matches that do not overlap.
        /// </summary>
        private static int Count(string output, string text) => Regex.Matches(output, Regex.Escape(text)).Count;

        [Fact]
        public void StartWinAndQuitWithLowerCaseN()
        {
            string output = Play(RangeFiveToFive + "1\n5\nn\n");
            Assert.StartsWith("### Welcome to GuessGame             ###", output);
            Assert.Contains("Guess a number between 5 and 5 (9 tries left): Congratulations! You guessed the number in 1 tries/try!", output);
        }

        [Fact]
        public void LoseAtLevelThreeWithBothHints()
        {
            // The range is set to 1..10000 and level 3 is chosen, then the guesses 1, 10000 and 1
            // use all three tries.
            string output = Play("4\n1\n10000\n3\n1\n10000\n1\nN\n");
            Assert.Contains("(3 tries left): The number 1 is smaller than X.", output);
            Assert.Contains("(2 tries left): The number 10000 is larger than X.", output);
            // The \r?\n pattern accepts either LF or CRLF as the platform newline.
            Assert.Matches(@"\(1 tries left\): The number 1 is smaller than X\.\r?\nI'm sorry, you've lost\. The number was \d+\.", output);
        }

        [Fact]
        public void SetRangeAndRejectNonNumber()
        {
            // The only reading this script allows is that abc fails the minimum, and a second 4
            // then sets a minimum of 10 and a maximum of 5, where the maximum fails.
            string output = Play("4\nabc\n4\n10\n5\n" + RangeFiveToFive + "1\n5\nN\n");
            Assert.Contains("Set the minimum number: Syntax error.", output);
            Assert.Contains("Set the maximum number: Syntax error.", output);
            Assert.Contains("Guess a number between 5 and 5 (9 tries left)", output);
        }

        [Fact]
        public void PlayAgainWithYThenQuitWithN()
        {
            string output = Play(RangeFiveToFive + "1\n5\nY\n2\n5\nN\n");
            // Both rounds win with one guess, and the second round, at level 2, starts with 6
            // tries.
            Assert.Equal(2, Count(output, "Congratulations! You guessed the number in 1 tries/try!"));
            Assert.Contains("Guess a number between 5 and 5 (6 tries left)", output);
        }

        [Fact]
        public void LevelPromptAsksAgainOnJunkOrUnknownNumber()
        {
            string output = Play(RangeFiveToFive + "abc\n0\n7\n3\n5\nN\n");
            // The prompt shows five times because 4 answers it first, abc, 0 and 7 each repeat it,
            // and 3 ends it.
            Assert.Equal(5, Count(output, "Which level do you want to play (1-3): "));
            Assert.Contains("(3 tries left): Congratulations!", output);
        }

        [Fact]
        public void GuessOutsideRangeAsksAgainWithoutUsingATry()
        {
            string output = Play(RangeFiveToFive + "1\n4\n6\n5\nN\n");
            // Guesses of 4 and 6 fall outside 5..5, so the prompt returns still showing 9 tries,
            // and the 5 then wins on the first counted try.
            Assert.Equal(3, Count(output, "Guess a number between 5 and 5 (9 tries left): "));
            Assert.Contains("You guessed the number in 1 tries/try!", output);
        }
    }
}
