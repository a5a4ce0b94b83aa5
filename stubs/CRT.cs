// Stand-in for PascalABC.NET's runtime unit CRT, which no registry serves: only the members that
// src/system_1_6_home_offise.cs calls, each working on the real console.
using System;
using System.Threading;

namespace CRT
{
    public static class CRT
    {
        /// <summary>
        /// CRT's colour numbers 0 to 15 run in the same order as ConsoleColor's values.
        /// </summary>
        public static void TextColor(int color)
        {
            Console.ForegroundColor = (ConsoleColor)color;
        }

        public static void TextBackground(int color)
        {
            Console.BackgroundColor = (ConsoleColor)color;
        }

        public static void ClrScr()
        {
            Console.Clear();
        }

        public static void Delay(int ms)
        {
            Thread.Sleep(ms);
        }
    }
}
