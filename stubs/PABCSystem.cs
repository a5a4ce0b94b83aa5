// Stand-in for PascalABC.NET's runtime unit PABCSystem, which no registry serves: only the members
// that src/system_1_6_home_offise.cs calls, reading and writing the real console as Pascal's
// read, readln, write and writeln do.
using System;
using System.IO;

namespace PABCSystem
{
    public static class PABCSystem
    {
        /// <summary>
        /// Not readonly, so a test can swap in scripted draws.
        /// </summary>
        private static System.Random random = new System.Random();

        /// <summary>
        /// The input line being read, the reader it came from and how far read has got in it;
        /// null once readln has taken the line end, so the next read or readln waits for a new
        /// line.
        /// </summary>
        private static string line;
        private static TextReader source;
        private static int position;

        public static void write(params object[] values)
        {
            foreach (object value in values)
                Console.Write(value);
        }

        public static void writeln(params object[] values)
        {
            write(values);
            Console.WriteLine();
        }

        /// <summary>
        /// Reads a new line unless part of one from the current input is still unread.
        /// </summary>
        private static void EnsureLine()
        {
            if (line != null && source == Console.In)
                return;
            source = Console.In;
            line = source.ReadLine() ?? throw new EndOfStreamException("Чтение за концом ввода");
            position = 0;
        }

        /// <summary>
        /// Skips spaces and line ends, then reads one integer and leaves the rest of its line.
        /// </summary>
        public static void read(ref int value)
        {
            while (true)
            {
                EnsureLine();
                while (position < line.Length && char.IsWhiteSpace(line[position]))
                    position++;
                if (position < line.Length)
                    break;
                line = null;
            }
            int start = position;
            while (position < line.Length && !char.IsWhiteSpace(line[position]))
                position++;
            value = int.Parse(line.Substring(start, position - start));
        }

        /// <summary>
        /// Reads the rest of the current line; its line end is left for readln.
        /// </summary>
        public static void read(ref string value)
        {
            EnsureLine();
            value = line.Substring(position);
            position = line.Length;
        }

        public static void readln()
        {
            EnsureLine();
            line = null;
        }

        public static int Length(string s)
        {
            return s.Length;
        }

        public static int Random(int n)
        {
            return random.Next(n);
        }
    }
}
