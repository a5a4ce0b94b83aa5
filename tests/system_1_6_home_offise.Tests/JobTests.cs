/*
 * Runs the program's Main end to end with scripted keystrokes and checks the text it prints. Run
 * swaps Console.In for a Keyboard that hands out queued lines and Console.Out for a StringWriter.
 * Expect then walks the captured output for parts in order, and ListAfter cuts out one file list
 * line. PABCSystem keeps its current line and reader in static fields, and EnsureLine rereads when
 * Console.In changes, so each Run reads only from its own Keyboard. The millionaire test swaps
 * PABCSystem's private random field for a Draws queue by reflection and puts the original back in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xunit;
using Program = system_1_6_home_offise.system_1_6_home_offise;

// Every test drives Main through the shared console and the program's static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace system_1_6_home_offise.Tests
{
    /// <summary>
    /// One test for each job in JOBS.md, typed at Main's prompts. Each run starts with the boot
    /// splash's "any symbol" line; Crt.Delay really waits, so each test takes the shortest path.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Console.WriteLine writes the StringWriter's NewLine, which defaults to
        /// Environment.NewLine, so expected texts join their lines with this value.
        /// </summary>
        private static readonly string NL = Environment.NewLine;
        /// <summary>
        /// The last line the exit path prints; several tests assert that the output ends with it or
        /// reaches it last.
        /// </summary>
        private const string ShutDown = "Пожалуйста подождите идёт завершение работы...";

        /// <summary>
        /// Answers ReadLine with the given lines in turn; a Func line is typed when it is asked
        /// for, so it can answer with what the program has just drawn.
        /// </summary>
        private sealed class Keyboard : TextReader
        {
            /// <summary>
            /// Mixes strings and Func&lt;string&gt; entries, so one answer can be computed at the
            /// moment the program asks for it.
            /// </summary>
            private readonly Queue<object> lines;

            public Keyboard(object[] lines)
            {
                this.lines = new Queue<object>(lines);
            }

            /// <summary>
            /// Returning null once the queue is empty makes EnsureLine throw EndOfStreamException,
            /// so a script that is too short fails the test instead of waiting for input.
            /// </summary>
            public override string ReadLine()
            {
                if (lines.Count == 0)
                    return null;
                object line = lines.Dequeue();
                // Any entry that is not a Func<string> is cast to string; an entry of another type
                // throws InvalidCastException here.
                return line is Func<string> typed ? typed() : (string)line;
            }
        }

        private static string Run(params object[] lines)
        {
            var screen = new StringWriter();
            // A new Keyboard is a new reader object, so EnsureLine's comparison with Console.In
            // drops any half-read line left over from an earlier Run.
            Console.SetIn(new Keyboard(lines));
            Console.SetOut(screen);
            // Main runs on this thread and Run returns only after it does, so every script must
            // end by taking the program down its exit path.
            Program.Main();
            return screen.ToString();
        }

        /// <summary>
        /// Asserts that the parts stand in the output in this order; returns what follows the last.
        /// </summary>
        private static string Expect(string output, params string[] parts)
        {
            // The search for each part starts just past the previous match, which enforces order:
            // parts "a", "b" pass on "a x b" but fail on "b a".
            int at = 0;
            foreach (string part in parts)
            {
                int found = output.IndexOf(part, at, StringComparison.Ordinal);
                // On a miss the message shows up to 300 characters before the search point; with
                // at = 120 that is characters 0 to 119.
                Assert.True(found >= 0, "\"" + part + "\" is missing after: " + output.Substring(Math.Max(0, at - 300), Math.Min(300, at)));
                at = found + part.Length;
            }
            // Returning the tail lets a caller run further Expect or ListAfter calls that start
            // after the last match.
            return output.Substring(at);
        }

        /// <summary>
        /// The first disk file list written after marker.
        /// </summary>
        private static string ListAfter(string output, string marker)
        {
            // The list is the text after the header's line end up to the next line end, so an
            // empty list comes back as "".
            string rest = Expect(output, marker, "Созданные файлы:" + NL);
            return rest.Substring(0, rest.IndexOf(NL, StringComparison.Ordinal));
        }

        [Fact]
        public void BootConfigurationAndShutdown()
        {
            // "x" answers the splash and "3" picks Выход at the configuration menu, so the user
            // menu never appears.
            string output = Run("x", "3");
            Assert.DoesNotContain("Выберите пользователя:", output);
            Assert.EndsWith(ShutDown + NL, output);

            // "2" picks Home; the rest is searched only after the configuration menu line, so a
            // Home boot never prints Offise there.
            string home = Expect(Run("x", "2", "3"), "1-Offise,2-Home,3-Выход" + NL);
            Expect(home, "Идёт загрузка SYSTEMS 1.6 Home" + NL + "Идёт загрузка SYSTEMS 1.6 HomeИдёт загрузка SYSTEMS 1.6 Home", "Выберите пользователя:", ShutDown);
            Assert.DoesNotContain("Offise" + NL, home);
        }

        [Fact]
        public void UserSelection()
        {
            // The script answers the prompts in the order of the expected texts: the gamer is
            // refused on an Offise boot, then the other user gets the welcome and the work panel.
            string output = Run("x", "1", "2", "1", "5", "2");
            Expect(output, "Идёт загрузка SYSTEMS 1.6 OffiseИдёт загрузка SYSTEMS 1.6 Offise", "Доступ разрешён только в Home", "Выберите пользователя:", "Добро пожаловать!!!", "Рабочая панель:", ShutDown);

            output = Run("x", "2", "2", "3", "3");
            Expect(output, "Пожалуйста подождите...", "GAMER", "3-Сменить пользователя", "Выберите пользователя:", ShutDown);
        }

        [Fact]
        public void DiskDCreatesShowsAndDeletes()
        {
            // D already holds one file, which "10" shows and "" leaves. One creation and one
            // deletion follow, then "второй" is created.
            var lines = new List<object> { "x", "1", "1", "1", "1", "10", "", "1", "первый текст", "11", "", "2", "2", "1", "второй" };
            // Counting "первый текст" and "второй", these eight creations make ten in all, so the
            // "1" after them hits the limit.
            for (int k = 3; k <= 10; k++)
                lines.AddRange(new[] { "1", "текст" + k });
            lines.AddRange(new[] { "1", "3", "3", "5", "2" });
            string output = Run(lines.ToArray());
            // Before any creation the D list already shows one entry; file n is listed under
            // number n + 9.
            Assert.Equal("10-Файл1", ListAfter(output, "Диск D" + NL + "Операция с файлами:"));
            Expect(output, "Program is complete.", "Внимание осталось файлов для создания 10");
            Assert.Equal("10-Файл1,11-Файл2", ListAfter(output, "осталось файлов для создания 10"));
            Expect(output, "осталось файлов для создания 10", "первый текст" + NL, "Какой файл удалить?");
            Assert.Equal("10-Файл1", ListAfter(output, "Файл удалён!"));
            // Deleting gives no creation back: ten creations in all, then the limit.
            Expect(output, "Файл удалён!", "осталось файлов для создания 9", "осталось файлов для создания 1", "Превышен лимит создания файлов!!!", ShutDown);
            // The remaining count runs from 10 down to 1, and the limit message replaces what
            // would be 0.
            Assert.DoesNotContain("осталось файлов для создания 0", output);
        }

        [Fact]
        public void DiskHCreatesShowsAndDeletes()
        {
            var lines = new List<object> { "x", "1", "1", "1", "2" };
            for (int k = 1; k <= 10; k++)
                lines.AddRange(new[] { "1", "текст" + k });
            // After the ten creations, "1" meets the limit. The delete screen opens twice because
            // "11" backs out of the first one.
            lines.AddRange(new[] { "1", "19", "", "2", "11", "2", "10", "3", "3", "5", "2" });
            string output = Run(lines.ToArray());
            // H starts with an empty list, shown as nothing after the header.
            Assert.Equal("", ListAfter(output, "Диск H" + NL + "Операция с файлами:"));
            Expect(output, "осталось файлов для создания 10", "осталось файлов для создания 1", "Превышен лимит создания файлов!!!");
            string full = "10-Файл1,11-Файл2,12-Файл3,13-Файл4,14-Файл5,15-Файл6,16-Файл7,17-Файл8,18-Файл9,19-Файл10";
            Assert.Equal(full, ListAfter(output, "Превышен лимит создания файлов!!!"));
            // 19 shows the tenth file; on the delete screen 11 cancels and 10 deletes the tenth.
            string deleting = Expect(output, "Превышен лимит создания файлов!!!", "текст10" + NL, "Какой файл удалить?");
            // The delete screen numbers files from 1 while the file list keeps 10 to 19, so "10"
            // there picks Файл10.
            Assert.Equal(full, ListAfter(deleting, "11-назад" + NL + "1-Файл1,2-Файл2,3-Файл3,4-Файл4,5-Файл5,6-Файл6,7-Файл7,8-Файл8,9-Файл9,10-Файл10" + NL));
            // Deleting the tenth file drops the last entry; full cut at its last comma is the list
            // up to 18-Файл9.
            Assert.Equal(full.Substring(0, full.LastIndexOf(',')), ListAfter(output, "Файл удалён!"));
        }

        [Fact]
        public void HelpTour()
        {
            string output = Run("x", "1", "1", "2", "1", "1", "2", "5", "5", "2");
            Expect(output, "Во время просмотра не нажимайте на клавиши!", "На этом наша экскурссия окончена!", "Новые возможности:", "Справка/Панель управления", ShutDown);
        }

        [Fact]
        public void HelpAbout()
        {
            // "" answers the pause after the About text before backing out.
            string output = Run("x", "1", "1", "2", "2", "", "5", "5", "2");
            Expect(output, "О нас:", "System corporation существует вот уже более 1 года.", "Справка/Панель управления", ShutDown);
        }

        [Fact]
        public void HelpControlPanel()
        {
            string output = Run("x", "1", "1", "2", "3", "1", "2", "", "3", "5", "5", "2");
            // The long part pins the control panel's entries in their exact order, each followed
            // by a line end.
            Expect(output, "Панель управления:", "Обновления не найдены", "Панель управления:", "1-назад" + NL + "CreateFile" + NL + "DeleteFile" + NL + "SystemSecurite" + NL + "Unit" + NL + "Picters" + NL + "obnovlenie" + NL + "Угадай число v0.2" + NL + "millionary v0.2" + NL + "ControlPanel" + NL, "Панель управления:", ShutDown);
        }

        [Fact]
        public void HelpSettingsSwitchConfiguration()
        {
            // An Offise boot lets the gamer in once Settings has switched to Home.
            string output = Run("x", "1", "1", "2", "4", "1", "2", "3", "5", "5", "1", "2", "3", "3");
            Expect(output, "Конфигурация сменилась на Offise!", "Конфигурация сменилась на Home!", "Выберите пользователя:", "GAMER", "Выберите пользователя:", ShutDown);
            Assert.DoesNotContain("Доступ разрешён только в Home", output);
        }

        [Fact]
        public void SystemSecurityCheckAndLog()
        {
            // "x" answers "Введите любой символ" after the scan of nine files. "2" then opens the
            // log and "1" returns from it.
            string output = Run("x", "1", "1", "3", "1", "x", "2", "1", "3", "5", "2");
            Expect(output, "1-Начать проверку,2-Журнал,3-Выход", "Начало проверки...", "Проверенно файлов - 1", "chech_virys9", "Проверенно файлов - 9", "Вирусов найдено - 0", "Введите любой символ",
                "1-Начать проверку", "LoadMagazine", "Степень Вашей защиты равна 5 из 5 баллов", "Вирусов обнаружено - 0, Опасных - 0, Критических - 0", "1-назад",
                "1-Начать проверку", "Работа SystemSecurity завершена", "Рабочая панель:", ShutDown);
        }

        [Fact]
        public void LockComputer()
        {
            string output = Run("x", "1", "1", "4", "5", "2");
            Expect(output, "Подождите 10сек", "Ваш компьютер надёжно защищён!", "Рабочая панель:", "Start:", ShutDown);
        }

        [Fact]
        public void StartMenu()
        {
            // The second "x" answers the any-symbol prompt of the full check, which Start reaches
            // before SystemSecurity's menu.
            string output = Run("x", "1", "1", "5", "3", "4", "x", "3", "5", "6", "5", "1", "3");
            string check = Expect(output, "Start:", "Подождите идёт поиск обновлений!", "Обновление завершено!Подождите идёт перенаправление", "Start:");
            // The full check runs at once, before SystemSecurity's menu.
            Assert.StartsWith("Start_check", Expect(check, "6-назад" + NL));
            Expect(check, "Проверенно файлов - 9", "Введите любой символ", "1-Начать проверку,2-Журнал,3-Выход", "Работа SystemSecurity завершена",
                "Рабочая панель:", "Start:", "Рабочая панель:", "Start:", "Выберите пользователя:", ShutDown);
        }

        [Fact]
        public void StartFileSystematization()
        {
            string output = Run("x", "1", "1", "5", "5", "1", "Привет, мир", "", "2", "2");
            // "Привет, мир" has 11 characters, which gives "Вы ввели 11 символов!".
            string line = Expect(output, "Sysтимизация файлов:", "Введите текст" + NL + "Вы ввели 11 символов!" + NL + "Подождите 5 сек." + NL);
            // Only the shape of the converted text is checked: one or more digits or lowercase
            // Latin letters fill its whole line before the result message.
            Assert.Matches("^[0-9a-z]+" + NL + "Ваш текст преобразован!", line);
            Expect(line, "Введите символ перехода", "Sysтимизация файлов:", "Start:", ShutDown);
        }

        [Fact]
        public void GamerGuessNumber()
        {
            // 0 is outside the drawn 1 to 10; the second guess types the number just drawn.
            string output = Run("x", "2", "2", "1", "1", "0", "1", (Func<string>)(() => Program.numberDrawn.ToString()), "2", "3", "3");
            string first = Expect(output, "Угадай число v0.2", "Введите число от 1 до 10");
            // The guess 0 is answered by a miss right after the first prompt's line end.
            Assert.StartsWith(NL + "Вы не угадали", first);
            // The Func reads Program.numberDrawn only when the second guess is asked for, after
            // the number has been drawn, so it types the right number.
            Expect(first, "Введите число от 1 до 10" + NL + "Вы угадали!", "GAMER", ShutDown);
        }

        /// <summary>
        /// Makes Pabc.Random give these draws in turn.
        /// </summary>
        private sealed class Draws : Random
        {
            private readonly Queue<int> draws;

            public Draws(params int[] draws)
            {
                this.draws = new Queue<int>(draws);
            }

            /// <summary>
            /// maxValue is ignored, and the queued draws come back in order. A ninth draw would
            /// empty the queue and throw InvalidOperationException, failing the test.
            /// </summary>
            public override int Next(int maxValue)
            {
                return draws.Dequeue();
            }
        }

        [Fact]
        public void GamerMillionaire()
        {
            // Game one draws the merino question and answers 1, not 3. Game two's third round
            // draws the cube (6 faces, answer 2); game three's draws the spelling question, whose
            // options 1 and 3 read the same, and answers 1.
            FieldInfo random = typeof(PABCSystem.PABCSystem).GetField("random", BindingFlags.NonPublic | BindingFlags.Static);
            // Keeps the original Random so it can be put back and later tests draw normally again.
            object real = random.GetValue(null);
            random.SetValue(null, new Draws(1, 1, 2, 2, 1, 1, 2, 4));
            string output;
            try
            {
                output = Run("x", "2", "2", "2", "1", "1", "1", "3", "1", "1", "1", "2", "1", "3", "2", "1", "3", "1", "1", "1", "1", "2", "2", "5", "3", "3", "3");
            }
            finally
            {
                // The finally block restores the field even when Run throws, for example with
                // EndOfStreamException from a script that runs short.
                random.SetValue(null, real);
            }
            Expect(output, "1-Новая игра", "Ваш ответ оказался не правильным!", "1-Новая игра",
                "Ваш ответ оказалса правильным", "Продолжить игру?", "Ваш ответ оказалса правильным", "Продолжить игру?", "Сколько граней у куба?", "Ваш ответ оказалса правильным", "Продолжить игру?", "Ваш ответ оказалса правильным",
                "Поздравляем Вы прошли всю игру!!!", "2-Рекорды", "Вы прошли всю игру" + NL,
                "Как правильно писать?", "Ваш ответ оказалса правильным", "Продолжить игру?", "2-Рекорды", "Вы ответели правильно на 3 вопрос/а/ов",
                "3-Выход", "Ваш ответ оказался не правильным!", "GAMER", ShutDown);
        }
    }
}
