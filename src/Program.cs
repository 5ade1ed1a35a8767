/*
 * Runs the game, and after each exception prints its message and calls Main again, up to four runs
 * in total.
 */
using System;

namespace LeftMeHere
{
    public static class Program
    {
        static int crashCounter = 0;
        [STAThread]
        static void Main()
        {
            try
            {
                using var game = new LeftMeHere();
                game.Run();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                crashCounter += 1;
                if (crashCounter < 4) Main();
            }
        }
    }
}
