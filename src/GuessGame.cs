using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GuessGame
{
    internal static class GuessGame
    {
        public static double MinNumber;
        public static double MaxNumber;

        [STAThread]
        public static void Main()
        {
            Console.WriteLine("### Welcome to GuessGame             ###");
            Console.WriteLine("### Made by Jane Q. Developer        ###");
            Console.WriteLine("### Type 4 to configure number range ###");
            Console.WriteLine();

            MinNumber = 1d;
            MaxNumber = 50d;

            while (true)
            {
                StartGame();
                string response = RetrieveAnswer("Do you want to play again (Y/N)").ToUpper();
                if (string.Equals(response, "N", StringComparison.Ordinal))
                {
                    break;
                }
            }
        }

        public static void ConfigureRange()
        {
            try
            {
                double min = double.Parse(RetrieveAnswer("Set the minimum number"));
                double max = double.Parse(RetrieveAnswer("Set the maximum number"));
                // Guesses and the target are whole ints, so a range must hold one to be taken; a bound
                // beyond an int's range throws here and is a syntax error too.
                if (checked((int)Math.Ceiling(min)) <= checked((int)Math.Floor(max)))
                {
                    MinNumber = min;
                    MaxNumber = max;
                }
                else
                {
                    Console.WriteLine("Syntax error.");
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Syntax error.");
            }
        }

        public static void StartGame()
        {
            int guess;
            int level;
            int maxTries;
            int triesLeft;
            // Seeding with the millisecond gives only 1000 possible sequences.
            Random rndNumber = new Random(DateTime.Now.Millisecond);

            while (true)
            {
                // Conversion.Val reads only a leading number and yields 0 for text, so junk input
                // re-asks, as does a number beyond an int's range; 4 opens the range setup, then the prompt
                // repeats.
                try
                {
                    level = checked((int)Math.Round(Conversion.Val(RetrieveAnswer("Which level do you want to play (1-3)"))));
                }
                catch (OverflowException)
                {
                    continue;
                }
                if (level >= 1 && level <= 3)
                {
                    break;
                }
                else if (level == 4)
                {
                    ConfigureRange();
                }
            }

            // Calculate the target number as an integer.
            int targetNumber = checked((int)Math.Round(rndNumber.NextDouble() * (MaxNumber - MinNumber) + MinNumber));
            // Level 1 gives 9 tries, level 2 gives 6, level 3 gives 3.
            maxTries = checked((4 - level) * 3);
            triesLeft = maxTries;

            while (triesLeft > 0)
            {
                // A guess outside the range, or beyond an int's range, is re-asked without using a try.
                try
                {
                    guess = checked((int)Math.Round(Conversion.Val(RetrieveAnswer("Guess a number between " + Conversions.ToString(MinNumber) + " and " + Conversions.ToString(MaxNumber) + " (" + Conversions.ToString(triesLeft) + " tries left)"))));
                }
                catch (OverflowException)
                {
                    continue;
                }
                if (guess >= MinNumber && guess <= MaxNumber)
                {
                    if (guess == targetNumber)
                    {
                        // triesLeft is decremented only after a miss, so a hit on the first try
                        // reports 9 - 9 + 1 = 1.
                        Console.WriteLine("Congratulations! You guessed the number in " + Conversions.ToString(maxTries - triesLeft + 1) + " tries/try!");
                        break;
                    }
                    else
                    {
                        Console.WriteLine("The number " + Conversions.ToString(guess) + (guess < targetNumber ? " is smaller than X." : " is larger than X."));
                    }

                    triesLeft--;
                }
            }

            // A win breaks out with at least one try left, so only running out of tries reaches
            // zero.
            if (triesLeft == 0)
            {
                Console.WriteLine("I'm sorry, you've lost. The number was " + Conversions.ToString(targetNumber) + ".");
            }
        }

        public static string RetrieveAnswer(string sQuestion)
        {
            Console.Write(sQuestion + ": ");
            string answer = Console.ReadLine();
            // At end of input no answer can come, so the game ends instead of asking forever.
            if (answer == null)
            {
                Environment.Exit(0);
            }
            return answer;
        }
    }
}
