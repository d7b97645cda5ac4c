using System;
using System.Resources;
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
                // ReadLine returns null at end of input, so ToUpper would throw there.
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
                // If the second parse fails, the new minimum stays while the old maximum is kept.
                MinNumber = double.Parse(RetrieveAnswer("Set the minimum number"));
                MaxNumber = double.Parse(RetrieveAnswer("Set the maximum number"));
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
                // re-asks; 4 opens the range setup, then the prompt repeats.
                level = checked((int)Math.Round(Conversion.Val(RetrieveAnswer("Which level do you want to play (1-3)"))));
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
                guess = checked((int)Math.Round(Conversion.Val(RetrieveAnswer("Guess a number between " + Conversions.ToString(MinNumber) + " and " + Conversions.ToString(MaxNumber) + " (" + Conversions.ToString(triesLeft) + " tries left)"))));
                // A guess outside the range is re-asked without using a try.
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
            return Console.ReadLine();
        }
    }
}
