/*
 * Runs a text-mode imitation of a desktop operating system in the console, using CRT for colors,
 * screen clearing and delays and PABCSystem for reading and writing. Main plays the boot screens,
 * asks for a configuration and hands control to SelectUser, which leads either to the gamer menu
 * or, through Welcome, to RunDesktop, whose menu branches into the disks, help, the security scan,
 * the lock screen and the start menu. Every menu choice is read through ReadChoice into the shared
 * static vybor, and several callers test vybor again after a callee returns. All state lives in
 * public static fields that Main sets up: two disks of ten text slots with presence flags and
 * creation limits, scan counters, the configuration in konf and the game scores. Each screen loops
 * until its own back or exit number is entered, and the chain of returns ends in Main's shutdown
 * screen.
 */
using Crt = CRT.CRT;
using Pabc = PABCSystem.PABCSystem;

namespace system_1_6_home_offise
{
    /// <summary>
    /// Holds the whole program as static members and is never instantiated, so every method reads
    /// and writes the same fields.
    /// </summary>
    public class system_1_6_home_offise
    {
        /// <summary>
        /// Color numbers passed to Crt.TextColor and Crt.TextBackground, in CRT palette order from
        /// 0 to 15.
        /// </summary>
        private const int Black = 0;
        private const int Blue = 1;
        private const int Green = 2;
        private const int Cyan = 3;
        private const int Red = 4;
        private const int Magenta = 5;
        private const int Brown = 6;
        private const int LightGray = 7;
        private const int DarkGray = 8;
        private const int LightBlue = 9;
        private const int LightGreen = 10;
        private const int LightCyan = 11;
        private const int LightRed = 12;
        private const int LightMagenta = 13;
        private const int Yellow = 14;
        private const int White = 15;

        /// <summary>
        /// An 80-dash rule printed under the title lines of the security screens and each scan
        /// step.
        /// </summary>
        private const string Separator = "--------------------------------------------------------------------------------";

        /// <summary>
        /// Shared menu input. ReadChoice overwrites it at every prompt, and callers such as
        /// SystemSecurity test it again after a callee returns, so any read in between changes
        /// which branch runs.
        /// </summary>
        public static int vybor;
        /// <summary>
        /// Pass counts for the three boot animations. Each pass prints two screen lines through
        /// LoadingLines, so 5345 passes give 10690 lines.
        /// </summary>
        public static int bootPasses;
        /// <summary>
        /// Static loop counter shared by the three boot loops in Main; the other loops use locals.
        /// </summary>
        public static int i;
        /// <summary>
        /// Configuration, where 2 means Home and 1 means Offise. Main sets it from the first menu
        /// and Settings can change it later, and SelectUser lets the gamer in only while it is 2.
        /// </summary>
        public static int konf;
        public static int offiseBootPasses;
        public static int homeBootPasses;
        /// <summary>
        /// Raised by AskQuestion for each correct answer, cleared when a new Millionaire game
        /// starts and read by the records screen.
        /// </summary>
        public static int rightAnswers;
        /// <summary>
        /// Holds the last Random(questionRange) draw, which picks the question of the current
        /// Millionaire round.
        /// </summary>
        public static int questionDrawn;
        public static int questionRange;
        /// <summary>
        /// Written by both GuessNumber and FileSystematization. Each draws a fresh value just
        /// before using it, so neither depends on the other's draw.
        /// </summary>
        public static int numberDrawn;
        public static int numberRange;
        /// <summary>
        /// The integer typed in GuessNumber, compared with numberDrawn.
        /// </summary>
        public static int guess;
        /// <summary>
        /// Character count of the last text entered in FileSystematization. It is only printed.
        /// </summary>
        public static int n;
        /// <summary>
        /// CreateOnDiskH refuses to create while this is 0, and CreateFile lowers it by one for
        /// each new file.
        /// </summary>
        public static int filesLeftH;
        /// <summary>
        /// Presence flags for disk H slots 1 to 10. A value of 1 lists the slot and pairs it with
        /// text1 to text10, and 0 means empty. DeleteFile clears only the flag, so the old text
        /// stays in its field until the slot is reused.
        /// </summary>
        public static int hasText1;
        public static int hasText2;
        public static int hasText3;
        public static int hasText4;
        public static int hasText5;
        public static int hasText6;
        public static int hasText7;
        public static int hasText8;
        public static int hasText9;
        public static int hasText10;
        /// <summary>
        /// The same flags for disk D, paired with texts1 to texts10. Main starts slot 1 as filled
        /// with a preset text and every other slot as empty.
        /// </summary>
        public static int hasTexts1;
        public static int hasTexts2;
        public static int hasTexts3;
        public static int hasTexts4;
        public static int hasTexts5;
        public static int hasTexts6;
        public static int hasTexts7;
        public static int hasTexts8;
        public static int hasTexts9;
        public static int hasTexts10;
        public static int filesLeftD;
        /// <summary>
        /// Besides being passed to the first scan step, virys1 is the threshold CheckStep uses for
        /// the values 2 and 3.
        /// </summary>
        public static int virys1;
        public static int virys2;
        public static int virys3;
        public static int virys4;
        public static int secur;
        /// <summary>
        /// Running scan totals that CheckStep raises and ShowLog prints. Nothing resets them, so
        /// they add up across every scan in a run.
        /// </summary>
        public static int virusesFound;
        public static int criticalFound;
        public static int dangerousFound;
        public static int filesChecked;
        public static int virys5;
        public static int virys6;
        public static int virys7;
        public static int virys8;
        public static int virys9;
        public static string sys;
        /// <summary>
        /// Contents of disk H slots, written by CreateFile and shown by ShowText. They are plain
        /// strings in memory; nothing is written to a real disk.
        /// </summary>
        public static string text1;
        public static string text2;
        public static string text3;
        public static string text4;
        public static string text5;
        public static string text6;
        public static string text7;
        public static string text8;
        public static string text9;
        public static string text10;
        /// <summary>
        /// Contents of disk D slots. texts1 starts with a preset message from Main.
        /// </summary>
        public static string texts1;
        public static string texts2;
        public static string texts3;
        public static string texts4;
        public static string texts5;
        public static string texts6;
        public static string texts7;
        public static string texts8;
        public static string texts9;
        public static string texts10;

        /// <summary>
        /// What StartMenu tells RunDesktop to do next: stay on the desktop, leave for user
        /// selection, leave for shutdown, or run a scan.
        /// </summary>
        private enum StartChoice
        {
            Back,
            ChangeUser,
            ShutDown,
            FullCheck
        }

        /// <summary>
        /// Sets every starting value, then plays the generic boot animation, asks for a
        /// configuration and plays that configuration's boot animation before SelectUser. The setup
        /// has to come first, because every menu below assumes the limits, ranges and flags already
        /// hold their start values.
        /// </summary>
        public static void Main()
        {
            hasTexts1 = 1;
            // Preset content for disk D slot 1, matching the hasTexts1 = 1 set just above.
            texts1 = "Program is complete.Start chech is \\millionar v.02/and\\Угадай число v0.2/and\\SystemSecurite/and\\obnovlenie/and\\controlpanel/end.end complet\\end\"Foll\"/rekles tentr orden gon.Go program.";
            // secur is the score ShowLog prints, and each virys field is the value one scan step
            // passes to CheckStep.
            filesChecked = 1; secur = 5; virys1 = 1;
            virys2 = 1;
            virys3 = 1;
            virys4 = 1;
            virys5 = 1;
            virys6 = 1;
            virys7 = 1;
            virys8 = 1;
            virys9 = 1;
            // Per-disk creation limits: filesLeftD for D and filesLeftH for H, ten each for the
            // whole run.
            filesLeftD = 10;

            hasTexts2 = 0;
            hasTexts3 = 0;
            hasTexts4 = 0;
            hasTexts5 = 0;
            hasTexts6 = 0;
            hasTexts7 = 0;
            hasTexts8 = 0;
            hasTexts9 = 0;
            hasTexts10 = 0;
            hasText1 = 0;
            hasText2 = 0;
            hasText3 = 0;
            hasText4 = 0;
            hasText5 = 0;
            hasText6 = 0;
            hasText7 = 0;
            hasText8 = 0;
            hasText9 = 0;
            hasText10 = 0;
            filesLeftH = 10;
            // Upper bounds passed to Pabc.Random by GuessNumber and FileSystematization
            // (numberRange) and by Millionaire (questionRange).
            numberRange = 10;
            questionRange = 5;
            // Home plays more passes than Offise, 39678 against 30679, at two lines each.
            homeBootPasses = 39678;
            offiseBootPasses = 30679;
            bootPasses = 5345;
            // The background is set before ClrScr so that the cleared screen takes the blue color.
            Crt.TextBackground(Blue);
            Crt.ClrScr();
            for (i = 1; i <= bootPasses; i++)
            {
                Crt.TextColor(Green);
                LoadingLines("Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Home");
            }
            Crt.TextColor(White);
            Pabc.writeln("ОС System 1.6 Offise/Home загрузилась...Введите любой символ");
            // Waits for Enter before the configuration menu appears.
            Pabc.readln();
            Pabc.writeln("Выберите конфигурацию:");
            Pabc.writeln("1-Offise,2-Home,3-Выход");
            ReadChoice();
            // A 3 skips booting and user selection and goes straight to the shutdown screen.
            if (vybor != 3)
            {
                // 2 picks Home; 1 and any other number pick Offise.
                konf = vybor == 2 ? 2 : 1;
                Crt.TextBackground(Blue);
                Crt.ClrScr();
                if (konf == 1)
                {
                    for (i = 1; i <= offiseBootPasses; i++)
                    {
                        Crt.TextColor(Green);
                        LoadingLines("Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Offise");
                    }
                }
                else
                {
                    for (i = 1; i <= homeBootPasses; i++)
                    {
                        Crt.TextColor(Green);
                        LoadingLines("Идёт загрузка SYSTEMS 1.6 Home", "Идёт загрузка SYSTEMS 1.6 Home", "Идёт загрузка SYSTEMS 1.6 Home");
                    }
                }
                // Returns when the user menu exits or when the desktop asks to shut down, and both
                // cases end at the shutdown screen below.
                SelectUser();
            }
            Crt.ClrScr();
            Pabc.writeln("Пожалуйста подождите идёт завершение работы...");
            // Ten-second pause before Main returns and the program ends.
            Crt.Delay(10000);
        }

        /// <summary>
        /// Reads one integer into vybor, then calls readln so that what is left on the input line
        /// is not taken by the next prompt.
        /// </summary>
        private static void ReadChoice()
        {
            Pabc.read(ref vybor);
            Pabc.readln();
        }

        /// <summary>
        /// Prints three strings as two screen lines: writeln ends the first line, and write leaves
        /// the second string open so the third continues on the same line.
        /// </summary>
        private static void LoadingLines(string first, string second, string third)
        {
            Pabc.writeln(first);
            Pabc.write(second);
            Pabc.writeln(third);
        }

        /// <summary>
        /// Repeats the user menu until 3 is entered or the desktop returns false. 2 opens Gamer
        /// only while konf is 2; in Offise it shows a three-second notice and asks again. 1 and any
        /// other number show Welcome and run the desktop, and a true result from RunDesktop,
        /// meaning change user, comes back here.
        /// </summary>
        private static void SelectUser()
        {
            while (true)
            {
                Crt.TextBackground(Blue);
                Crt.ClrScr();
                Crt.TextColor(White);
                Pabc.writeln("Выберите пользователя:");
                Pabc.writeln("1-user,2-gamer,3-Выход");
                ReadChoice();
                if (vybor == 3)
                    return;
                if (vybor == 2)
                {
                    Crt.ClrScr();
                    if (konf == 2)
                    {
                        Pabc.writeln("Пожалуйста подождите...");
                        Gamer();
                    }
                    else
                    {
                        Crt.ClrScr();
                        Crt.TextColor(White);
                        Pabc.writeln("Доступ разрешён только в Home");
                        Crt.Delay(3000);
                    }
                    continue;
                }
                Welcome();
                if (!RunDesktop())
                    return;
            }
        }

        /// <summary>
        /// Clears to blue, waits 5 s, flashes the greeting through the color list and waits 5 s
        /// more before the desktop opens.
        /// </summary>
        private static void Welcome()
        {
            Crt.TextBackground(Blue);
            Crt.ClrScr();
            Crt.Delay(5000);
            // Fourteen text colors shown once each. Blue, the current background, and White are
            // not in the list.
            int[] colors = { Black, Green, Cyan, Red, Magenta, Brown, LightGray, DarkGray, LightBlue, LightGreen, LightCyan, LightRed, LightMagenta, Yellow };
            for (int k = 0; k < colors.Length; k++)
            {
                // The first color prints at once. Each later one waits 500 ms and clears the
                // screen first, so only one greeting is visible at a time; with 14 colors that is
                // 13 waits, or 6.5 s.
                if (k > 0)
                {
                    Crt.Delay(500);
                    Crt.ClrScr();
                }
                Crt.TextColor(colors[k]);
                Pabc.writeln("                                     Добро пожаловать!!!");
            }
            Crt.Delay(5000);
        }

        /// <summary>
        /// Shows the desktop menu in a loop and returns only through the start menu: true for
        /// change user, false for shutdown. 3 and any number without a case fall to default and
        /// open SystemSecurity.
        /// </summary>
        private static bool RunDesktop()
        {
            while (true)
            {
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("                            Рабочая панель:");
                Pabc.writeln("1-Мой компьютер,2-Справка/Панель управления,3-SystemSecurite,4-Блокировка компьютера,5-start");
                Pabc.writeln("ОС System 1.6 Offise/Home создал Пётр Сидоров");
                ReadChoice();
                switch (vybor)
                {
                    case 1:
                        MyComputer();
                        break;
                    case 2:
                        Help();
                        break;
                    case 4:
                        LockComputer();
                        break;
                    case 5:
                        {
                            // Back reaches the break, so the desktop menu shows again. FullCheck
                            // opens SystemSecurity with its menu skipped once.
                            StartChoice choice = StartMenu();
                            if (choice == StartChoice.ChangeUser)
                                return true;
                            if (choice == StartChoice.ShutDown)
                                return false;
                            if (choice == StartChoice.FullCheck)
                                SystemSecurity(true);
                            break;
                        }
                    default:
                        SystemSecurity(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the security menu and repeats until 3 is entered there. 1 runs FullCheck, and any
        /// other number opens ShowLog, whose own prompt reads vybor again; a 1 there returns to the
        /// menu, while any other value falls through to a full check.
        /// </summary>
        private static void SystemSecurity(bool startWithCheck)
        {
            while (true)
            {
                if (!startWithCheck)
                {
                    Crt.TextBackground(White);
                    Crt.ClrScr();
                    Crt.TextColor(Green);
                    Pabc.writeln("Загрузка программы...");
                    // Six-second loading pause on every pass through the menu, including the
                    // return from a scan.
                    Crt.Delay(6000);
                    Crt.ClrScr();
                    Pabc.writeln("SystemSecurity");
                    Pabc.writeln(""); Pabc.writeln("");
                    Pabc.writeln(Separator);
                    Pabc.writeln("SystemSecurity - самая современная защита от вирусов системы System`s");
                    Pabc.writeln("SystemSecurite:Ваш компьютер под защитой!");
                    Pabc.writeln("1-Начать проверку,2-Журнал,3-Выход");
                    ReadChoice();
                    if (vybor == 3)
                    {
                        Pabc.writeln("Работа SystemSecurity завершена");
                        Crt.Delay(5000);
                        return;
                    }
                    if (vybor != 1)
                    {
                        ShowLog();
                        // Here vybor holds the answer to ShowLog's back prompt, not the menu
                        // choice, because ShowLog overwrote it.
                        if (vybor == 1)
                            continue;
                    }
                }
                // startWithCheck is true only on the first pass when the start menu asked for a
                // check, so the menu is skipped once. It is cleared before every check, so later
                // passes always show the menu again.
                startWithCheck = false;
                FullCheck();
            }
        }

        /// <summary>
        /// Plays four loading frames of 500 ms each, then prints secur and the three scan totals.
        /// It ends by reading one choice into vybor and leaves what happens next to SystemSecurity.
        /// </summary>
        private static void ShowLog()
        {
            Crt.TextBackground(White);
            Crt.ClrScr();
            Crt.TextColor(Green);
            Pabc.writeln("SystemSecurity");
            Pabc.writeln("LoadMagazine");
            Pabc.writeln("");
            Pabc.writeln(Separator);
            Crt.Delay(500);
            Crt.ClrScr();
            Pabc.writeln("SystemSecurity");
            Pabc.writeln("LoadMagazine");
            Pabc.writeln("LoadTextures");
            Pabc.writeln(Separator);
            Crt.Delay(500);
            Crt.ClrScr();
            Pabc.writeln("LoadMagazine");
            Pabc.writeln("LoadTextures");
            Pabc.writeln("Loading...");
            Pabc.writeln(Separator);
            Crt.Delay(500);
            Crt.ClrScr();
            Pabc.writeln("LoadTextures");
            Pabc.writeln("Loading...");
            Pabc.writeln("Magazine is load");
            Pabc.writeln(Separator);
            Crt.Delay(500);
            Pabc.writeln("SystemSecurity - самая современная защита от вирусов системы System`s");
            // secur is printed as a score out of 5, and nothing in this class changes it after
            // Main sets it to 5.
            Pabc.writeln("SystemSecurite:Степень Вашей защиты равна ", secur, " из 5 баллов");
            Pabc.writeln("Вирусов обнаружено - ", virusesFound, ", Опасных - ", dangerousFound, ", Критических - ", criticalFound);
            Pabc.writeln("1-назад");
            ReadChoice();
        }

        /// <summary>
        /// Runs nine CheckStep screens in a fixed order, each with three header labels and one
        /// virys field. It pauses 5 s before the first step and 3 s between the others, then waits
        /// for Enter. The counters CheckStep raises remain after it returns, so ShowLog shows the
        /// totals later.
        /// </summary>
        private static void FullCheck()
        {
            Crt.TextColor(Green);
            Crt.ClrScr();
            Pabc.writeln("Start_check");
            Pabc.writeln(""); Pabc.writeln("");
            Pabc.writeln(Separator);
            Pabc.writeln("Начало проверки...");
            Crt.Delay(5000);
            CheckStep("Start_check", "check_virys1", "", virys1);
            // filesChecked starts at 1 in Main and is raised eight times per check, between the
            // nine steps, and is never reset. The first check shows 1 to 9 files, and a second
            // check continues from 9 to 17.
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("Start_check", "check_virys1", "check_virys2", virys2);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("check_virys1", "check_virys2", "check_virys3", virys3);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("check_virys2", "check_virys3", "check_virys4", virys4);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("check_virys3", "check_virys4", "check_virys5", virys5);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("check_virys4", "chech_virys5", "chech_virys6", virys6);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("chech_virys5", "chech_virys6", "chech_virys7", virys7);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("chech_virys6", "chech_virys7", "chech_virys8", virys8);
            filesChecked++;
            Crt.Delay(3000);
            CheckStep("chech_virys7", "chech_virys8", "chech_virys9", virys9);
            Pabc.writeln("Введите любой символ");
            Pabc.readln();
        }

        /// <summary>
        /// Clears the screen, prints the three labels and the rule, applies one virys value to the
        /// counters and prints all four counts, which include the totals from earlier scans.
        /// </summary>
        private static void CheckStep(string first, string second, string third, int virys)
        {
            Crt.ClrScr();
            Pabc.writeln(first);
            Pabc.writeln(second);
            Pabc.writeln(third);
            Pabc.writeln(Separator);
            // 0 adds a virus, 2 adds a virus only while virys1 is below 50, 3 adds a dangerous one
            // only while virys1 is below 90, and 4 adds a critical one; any other value, such as
            // 1, changes nothing. For example, virys = 3 with virys1 = 1 raises dangerousFound by
            // one.
            if (virys == 0) virusesFound++;
            if (virys == 2 && virys1 < 50) virusesFound++;
            if (virys == 3 && virys1 < 90) dangerousFound++;
            if (virys == 4) criticalFound++;
            Pabc.writeln("Проверенно файлов - ", filesChecked);
            Pabc.writeln("Вирусов найдено - ", virusesFound);
            Pabc.writeln("Опасных вирусов найдено - ", dangerousFound);
            Pabc.writeln("Критичесских вирусов найдено - ", criticalFound);
        }

        /// <summary>
        /// 2 opens disk H; 1 and any other number except 3 open disk D. When a disk screen returns,
        /// this menu shows again.
        /// </summary>
        private static void MyComputer()
        {
            while (true)
            {
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("                                  Мой компьютер:");
                Pabc.writeln("1-Диск D,2-Диск H,3-назад");
                ReadChoice();
                if (vybor == 3)
                    return;
                if (vybor == 2)
                    DiskH();
                else
                    DiskD();
            }
        }

        /// <summary>
        /// Menu text shared by both disk screens and by the tour's disk H demo. The caller prints
        /// the file list after it.
        /// </summary>
        private static void DiskHeader(string title)
        {
            Pabc.writeln(title);
            Pabc.writeln("Операция с файлами:");
            Pabc.writeln("1-создать,2-удалить");
            Pabc.writeln("Доп.Функции:");
            Pabc.writeln("3-назад");
            Pabc.writeln("Созданные файлы:");
        }

        /// <summary>
        /// Prints one entry for each flag equal to 1, numbered firstNumber plus the index and named
        /// Файл plus the slot number, then ends the line. Every entry after slot 1's gets a leading
        /// comma, so flags 1,0,1 with firstNumber 10 print 10-Файл1,12-Файл3.
        /// </summary>
        private static void WriteFileList(int firstNumber, params int[] flags)
        {
            for (int k = 0; k < flags.Length; k++)
            {
                if (flags[k] == 1)
                    Pabc.write((k == 0 ? "" : ",") + (firstNumber + k) + "-Файл" + (k + 1));
            }
            Pabc.writeln();
        }

        /// <summary>
        /// Clears the screen, prints the string the caller chose and waits for Enter. No presence
        /// flag is checked here, so the caller's number mapping alone decides what is shown.
        /// </summary>
        private static void ShowText(string text)
        {
            Crt.ClrScr();
            Pabc.writeln(text);
            Pabc.readln();
        }

        /// <summary>
        /// Takes the slot's flag by ref and sets it to 0 after a two-second notice. The text field
        /// and the creation counter are left unchanged.
        /// </summary>
        private static void DeleteFile(ref int flag)
        {
            Crt.ClrScr();
            Pabc.writeln("Файл удалён!");
            Crt.Delay(2000);
            flag = 0;
        }

        /// <summary>
        /// Reads the new content into the slot's string through ref, marks the slot with 1 and
        /// lowers the disk's remaining count. The caller passes the matching text, flag and counter
        /// fields, and number appears only in the prompt.
        /// </summary>
        private static void CreateFile(ref string text, ref int flag, ref int remaining, int number)
        {
            Pabc.writeln("Текст вводится в переменную text" + number);
            Pabc.read(ref text);
            Pabc.readln();
            flag = 1;
            remaining--;
        }

        /// <summary>
        /// Lists disk D's files as 10 to 19 and repeats until 3 is entered. For 10 to 18 the array
        /// is indexed at vybor - 10, so 10 opens texts1 and 18 opens texts9; 19 and any other
        /// unmatched number open texts10.
        /// </summary>
        private static void DiskD()
        {
            while (true)
            {
                Crt.ClrScr();
                DiskHeader("                                    Диск D");
                WriteFileList(10, hasTexts1, hasTexts2, hasTexts3, hasTexts4, hasTexts5, hasTexts6, hasTexts7, hasTexts8, hasTexts9, hasTexts10);
                ReadChoice();
                if (vybor == 1)
                    CreateOnDiskD();
                else if (vybor == 2)
                    DeleteOnDiskD();
                else if (vybor == 3)
                    return;
                else if (vybor >= 10 && vybor <= 18)
                    ShowText(new[] { texts1, texts2, texts3, texts4, texts5, texts6, texts7, texts8, texts9 }[vybor - 10]);
                else
                    ShowText(texts10);
            }
        }

        /// <summary>
        /// Refuses when the counter is 0. Otherwise it fills the first slot whose flag is 0,
        /// searching from 1 to 10, and overwrites slot 1 when all ten are filled.
        /// </summary>
        private static void CreateOnDiskD()
        {
            Crt.ClrScr();
            // filesLeftD counts creations left, not free slots. It starts at 10 in Main and
            // deletion never raises it, so disk D accepts ten creations per run however many files
            // are deleted.
            if (filesLeftD == 0)
            {
                Pabc.writeln("Превышен лимит создания файлов!!!");
                Crt.Delay(3000);
                return;
            }
            Crt.ClrScr();
            Pabc.writeln("Внимание осталось файлов для создания ", filesLeftD);
            Crt.Delay(5000);
            Pabc.writeln("Введите текст.В конце ввода нажмите Enter.");
            // Main starts slot 1 as filled, so the first creation on disk D lands in slot 2.
            if (hasTexts1 == 0) CreateFile(ref texts1, ref hasTexts1, ref filesLeftD, 1);
            else if (hasTexts2 == 0) CreateFile(ref texts2, ref hasTexts2, ref filesLeftD, 2);
            else if (hasTexts3 == 0) CreateFile(ref texts3, ref hasTexts3, ref filesLeftD, 3);
            else if (hasTexts4 == 0) CreateFile(ref texts4, ref hasTexts4, ref filesLeftD, 4);
            else if (hasTexts5 == 0) CreateFile(ref texts5, ref hasTexts5, ref filesLeftD, 5);
            else if (hasTexts6 == 0) CreateFile(ref texts6, ref hasTexts6, ref filesLeftD, 6);
            else if (hasTexts7 == 0) CreateFile(ref texts7, ref hasTexts7, ref filesLeftD, 7);
            else if (hasTexts8 == 0) CreateFile(ref texts8, ref hasTexts8, ref filesLeftD, 8);
            else if (hasTexts9 == 0) CreateFile(ref texts9, ref hasTexts9, ref filesLeftD, 9);
            else if (hasTexts10 == 0) CreateFile(ref texts10, ref hasTexts10, ref filesLeftD, 10);
            else CreateFile(ref texts1, ref hasTexts1, ref filesLeftD, 1);
        }

        /// <summary>
        /// The delete list numbers files 1 to 10 instead of 10 to 19. 11 returns with no change, 2
        /// to 10 clear that slot's flag, and 1 or any other number clears slot 1.
        /// </summary>
        private static void DeleteOnDiskD()
        {
            Crt.ClrScr();
            Pabc.writeln("Какой файл удалить?");
            Pabc.writeln("11-назад");
            WriteFileList(1, hasTexts1, hasTexts2, hasTexts3, hasTexts4, hasTexts5, hasTexts6, hasTexts7, hasTexts8, hasTexts9, hasTexts10);
            ReadChoice();
            switch (vybor)
            {
                case 11: break;
                case 2: DeleteFile(ref hasTexts2); break;
                case 3: DeleteFile(ref hasTexts3); break;
                case 4: DeleteFile(ref hasTexts4); break;
                case 5: DeleteFile(ref hasTexts5); break;
                case 6: DeleteFile(ref hasTexts6); break;
                case 7: DeleteFile(ref hasTexts7); break;
                case 8: DeleteFile(ref hasTexts8); break;
                case 9: DeleteFile(ref hasTexts9); break;
                case 10: DeleteFile(ref hasTexts10); break;
                default: DeleteFile(ref hasTexts1); break;
            }
        }

        /// <summary>
        /// Works like DiskD but on the text fields and hasText flags: 10 to 18 show text1 to text9,
        /// and every other unmatched number shows text10.
        /// </summary>
        private static void DiskH()
        {
            while (true)
            {
                Crt.ClrScr();
                DiskHeader("                                    Диск H");
                WriteFileList(10, hasText1, hasText2, hasText3, hasText4, hasText5, hasText6, hasText7, hasText8, hasText9, hasText10);
                ReadChoice();
                if (vybor == 1)
                    CreateOnDiskH();
                else if (vybor == 2)
                    DeleteOnDiskH();
                else if (vybor == 3)
                    return;
                else if (vybor >= 10 && vybor <= 18)
                    ShowText(new[] { text1, text2, text3, text4, text5, text6, text7, text8, text9 }[vybor - 10]);
                else
                    ShowText(text10);
            }
        }

        /// <summary>
        /// Same checks and slot search as CreateOnDiskD, against filesLeftH and the hasText flags.
        /// </summary>
        private static void CreateOnDiskH()
        {
            Crt.ClrScr();
            if (filesLeftH == 0)
            {
                Pabc.writeln("Превышен лимит создания файлов!!!");
                Crt.Delay(3000);
                return;
            }
            Crt.ClrScr();
            Pabc.writeln("Внимание осталось файлов для создания ", filesLeftH);
            Crt.Delay(5000);
            Pabc.writeln("Введите текст.В конце ввода нажмите Enter.");
            // Same slot order as disk D. H starts empty, so ten creations fill slots 1 to 10 and
            // use up filesLeftH.
            if (hasText1 == 0) CreateFile(ref text1, ref hasText1, ref filesLeftH, 1);
            else if (hasText2 == 0) CreateFile(ref text2, ref hasText2, ref filesLeftH, 2);
            else if (hasText3 == 0) CreateFile(ref text3, ref hasText3, ref filesLeftH, 3);
            else if (hasText4 == 0) CreateFile(ref text4, ref hasText4, ref filesLeftH, 4);
            else if (hasText5 == 0) CreateFile(ref text5, ref hasText5, ref filesLeftH, 5);
            else if (hasText6 == 0) CreateFile(ref text6, ref hasText6, ref filesLeftH, 6);
            else if (hasText7 == 0) CreateFile(ref text7, ref hasText7, ref filesLeftH, 7);
            else if (hasText8 == 0) CreateFile(ref text8, ref hasText8, ref filesLeftH, 8);
            else if (hasText9 == 0) CreateFile(ref text9, ref hasText9, ref filesLeftH, 9);
            else if (hasText10 == 0) CreateFile(ref text10, ref hasText10, ref filesLeftH, 10);
            else CreateFile(ref text1, ref hasText1, ref filesLeftH, 1);
        }

        /// <summary>
        /// Same numbering as DeleteOnDiskD: 11 goes back, 2 to 10 clear that slot, and any other
        /// number clears slot 1.
        /// </summary>
        private static void DeleteOnDiskH()
        {
            Crt.ClrScr();
            Pabc.writeln("Какой файл удалить?");
            Pabc.writeln("11-назад");
            WriteFileList(1, hasText1, hasText2, hasText3, hasText4, hasText5, hasText6, hasText7, hasText8, hasText9, hasText10);
            ReadChoice();
            switch (vybor)
            {
                case 11: break;
                case 2: DeleteFile(ref hasText2); break;
                case 3: DeleteFile(ref hasText3); break;
                case 4: DeleteFile(ref hasText4); break;
                case 5: DeleteFile(ref hasText5); break;
                case 6: DeleteFile(ref hasText6); break;
                case 7: DeleteFile(ref hasText7); break;
                case 8: DeleteFile(ref hasText8); break;
                case 9: DeleteFile(ref hasText9); break;
                case 10: DeleteFile(ref hasText10); break;
                default: DeleteFile(ref hasText1); break;
            }
        }

        /// <summary>
        /// Prints its menu without clearing the screen first and repeats until 5 is entered. 1 runs
        /// Tour, 2 runs About, 3 runs ControlPanel, and 4 or any number without a case opens
        /// Settings.
        /// </summary>
        private static void Help()
        {
            while (true)
            {
                Pabc.writeln("                        Справка/Панель управления");
                Pabc.writeln("1-Подробно о новых возможностях");
                Pabc.writeln("2-О нас");
                Pabc.writeln("3-Панель управления");
                Pabc.writeln("4-Настройки");
                Pabc.writeln("5-назад");
                ReadChoice();
                switch (vybor)
                {
                    case 1:
                        Tour();
                        break;
                    case 2:
                        About();
                        break;
                    case 3:
                        ControlPanel();
                        break;
                    case 5:
                        return;
                    default:
                        Settings();
                        break;
                }
            }
        }

        /// <summary>
        /// Changes konf until 3 is entered: 2 sets Home, and 1 or any other number sets Offise. The
        /// new value takes effect in SelectUser's gamer check once the user returns there.
        /// </summary>
        private static void Settings()
        {
            while (true)
            {
                Crt.ClrScr();
                Pabc.writeln("                                   Настройки:");
                Pabc.writeln("Сменить конфигурацию:");
                Pabc.writeln("1-Offise,2-Home,3-назад");
                ReadChoice();
                if (vybor == 3)
                    return;
                if (vybor == 2)
                {
                    konf = 2;
                    Pabc.writeln("Конфигурация сменилась на Home!");
                }
                else
                {
                    konf = 1;
                    Pabc.writeln("Конфигурация сменилась на Offise!");
                }
                Crt.Delay(3000);
            }
        }

        /// <summary>
        /// 2 prints the program list line by line with pauses and waits for Enter. 1 and any other
        /// number except 3 report no updates and wait two seconds.
        /// </summary>
        private static void ControlPanel()
        {
            while (true)
            {
                Crt.TextBackground(White);
                Crt.TextColor(Blue);
                Crt.ClrScr();
                Pabc.writeln("                              Панель управления:");
                Pabc.writeln("1-Просмотр возможных обновлений");
                Pabc.writeln("2-Список установленных программ");
                Pabc.writeln("3-назад");
                ReadChoice();
                if (vybor == 3)
                    return;
                if (vybor == 2)
                {
                    Crt.ClrScr();
                    // The list ends with readln, so pressing Enter returns to the panel whatever
                    // is typed.
                    Pabc.writeln("1-назад");
                    Crt.Delay(500);
                    Pabc.writeln("CreateFile");
                    Crt.Delay(500);
                    Pabc.writeln("DeleteFile");
                    Crt.Delay(3500);
                    Pabc.writeln("SystemSecurite");
                    Crt.Delay(300);
                    Pabc.writeln("Unit");
                    Crt.Delay(700);
                    Pabc.writeln("Picters");
                    Crt.Delay(200);
                    Pabc.writeln("obnovlenie");
                    Crt.Delay(2500);
                    Pabc.writeln("Угадай число v0.2");
                    Crt.Delay(5000);
                    Pabc.writeln("millionary v0.2");
                    Crt.Delay(1100);
                    Pabc.writeln("ControlPanel");
                    Pabc.readln();
                }
                else
                {
                    Crt.ClrScr();
                    Pabc.writeln("Обновления не найдены");
                    Crt.Delay(2000);
                }
            }
        }

        /// <summary>
        /// Prints a fixed text on a white background and waits for Enter before Help's menu
        /// returns.
        /// </summary>
        private static void About()
        {
            Crt.TextColor(Blue);
            Crt.TextBackground(White);
            Crt.ClrScr();
            Pabc.writeln("                                     О нас:");
            Pabc.writeln("System corporation существует вот уже более 1 года.Наш сайт osdemo.example, всегда открыт для наших посетителей");
            Pabc.writeln("Введите символ для перехода");
            Pabc.readln();
        }

        /// <summary>
        /// Used by both StartMenu and Tour, so the tour shows the same start-menu text as the real
        /// one.
        /// </summary>
        private static void WriteStartMenu()
        {
            Pabc.writeln("                              Start:");
            Pabc.writeln("1-Сменить пользователя,2-выход");
            Pabc.writeln("3-Поиск обновлений");
            Pabc.writeln("4-Полная проверка компьютера");
            Pabc.writeln("5-Sysтиматизация файлов");
            Pabc.writeln("6-назад");
        }

        /// <summary>
        /// A scripted walk-through that replays the boot lines, desktop, start menu, My computer
        /// and disk H screens with fixed delays and notes, reading no input once it starts. When it
        /// finishes the tour menu shows again; only 2 returns, and any other number plays it again.
        /// </summary>
        private static void Tour()
        {
            while (true)
            {
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("                                Новые возможности:");
                Pabc.writeln("1-начать экскурссию,2-назад");
                ReadChoice();
                if (vybor == 2)
                    return;
                Crt.ClrScr();
                Pabc.writeln("Во время просмотра не нажимайте на клавиши!");
                Crt.Delay(500);
                Pabc.writeln("Загрузка...");
                Crt.Delay(10000);
                Crt.TextBackground(Blue);
                Crt.ClrScr();
                Crt.TextColor(White);
                for (int k = 0; k < 5; k++)
                {
                    LoadingLines("Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Home");
                    // The first four passes pause 500 ms each, and the fifth pauses 3 s.
                    Crt.Delay(k < 4 ? 500 : 3000);
                }
                Crt.TextColor(Yellow);
                Pabc.writeln("В этих строчках указывается, что сейчас загружается ОС System 1.6 Offise/Home...");
                Crt.Delay(3000);
                Pabc.writeln("Если мы вибираем конфигурацию \"Offise\",то мы видим следующее окно...");
                Crt.Delay(3000);
                Crt.TextColor(White);
                for (int k = 0; k < 3; k++)
                    LoadingLines("Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Offise", "Идёт загрузка SYSTEMS 1.6 Offise");
                Crt.Delay(3000);
                Crt.TextColor(Yellow);
                Pabc.writeln("Если выбираем \"Home\",то такое...");
                Crt.Delay(3000);
                Crt.TextColor(White);
                for (int k = 0; k < 3; k++)
                    LoadingLines("Идёт загрузка SYSTEMS 1.6 Home", "Идёт загрузка SYSTEMS 1.6 Home", "Идёт загрузка SYSTEMS 1.6 Home");
                Crt.Delay(5000);
                Crt.ClrScr();
                Crt.TextColor(Yellow);
                Pabc.writeln("После загрузки программы и пользователя появиться следущее окно...");
                Crt.Delay(8000);
                Crt.TextBackground(White);
                Crt.TextColor(Blue);
                Crt.ClrScr();
                Pabc.writeln("                            Рабочая панель:");
                Pabc.writeln("1-Мой компьютер,2-Справка/Панель управления,3-SystemSecurite,4-Блокировка Компьютера,5-start");
                Pabc.writeln("ОС System 1.6 Offise/Home создал Пётр Сидоров");
                Crt.Delay(500);
                Crt.TextColor(Red);
                Pabc.writeln("Эта основная панель!Как Вы видите здесь изменилась цветовая гамма и появилось   меню старт...зайдём...");
                Crt.Delay(10000);
                Crt.TextColor(Blue);
                Crt.ClrScr();
                WriteStartMenu();
                Crt.Delay(3000);
                Crt.TextColor(Red);
                Pabc.writeln("Здесь появляется пункт \"Поиск обновлений\",\"Полная проверка компьютера\" и \"Sysтиматизация файлов\"");
                Crt.Delay(8000);
                Pabc.writeln("Поиск обновлений - поиск обновлений в интернете для данной ОС и автоматическая установка.");
                Crt.Delay(8000);
                Pabc.writeln("Полная проверка компьютера - проверка файлов и папок установленных на компьютер программой \"SystemSecurite\".");
                Crt.Delay(8000);
                Pabc.writeln("Sysтиматизация файлов - программа для шифровки текстов.");
                Crt.Delay(8000);
                Pabc.writeln("Вернёмся на рабочую панель...");
                Crt.Delay(7000);
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("                            Рабочая панель:");
                Pabc.write("1-Мой компьютер,2-Справка/Панель управления,");
                Crt.TextColor(Red);
                Pabc.write("3-SystemSecurite,");
                Crt.TextColor(Blue);
                Pabc.writeln("4-Блокировка Компьютера,5-start");
                Pabc.writeln("ОС System 1.6 Offise/Home создал Пётр Сидоров");
                Crt.Delay(500);
                Crt.TextColor(Red);
                Pabc.writeln("А здесь мы видим саму программы \"SystemSecurite\"");
                Crt.Delay(5000);
                Pabc.writeln("Но мы зайдём в \"Мой компьютер\"...");
                Crt.Delay(4000);
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("                                  Мой компьютер:");
                Pabc.writeln("1-Диск D,2-Диск H,3-назад");
                Pabc.writeln("");
                Crt.TextColor(Red);
                Pabc.writeln("Зайдём в \"Диск H\"...");
                Crt.Delay(5000);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                // Shows DiskHeader with no file list after it, so the demo lists no stored files.
                DiskHeader("                                    Диск H");
                Crt.TextColor(Red);
                Pabc.writeln("");
                Pabc.writeln("Здесь можно создать и удалить файлы.Созданные появятся в графе \"Созданные файлы\", а после их удаления они исчезнут.");
                Crt.Delay(5000);
                Pabc.writeln("Создать можно только 10 файлов!!!");
                Crt.Delay(6000);
                Pabc.writeln("На этом наша экскурссия окончена!");
                Crt.Delay(5000);
                Pabc.writeln("Благодарим за просмотр...");
                Crt.Delay(150);
                Pabc.writeln("Подождите идёт перенапрвление");
                Crt.Delay(5000);
            }
        }

        /// <summary>
        /// Prints a notice, waits 5 s and then 15 s, and returns to the desktop loop. It reads no
        /// input and changes no field.
        /// </summary>
        private static void LockComputer()
        {
            Crt.ClrScr();
            Crt.TextColor(Black);
            Pabc.writeln("Подождите 10сек");
            Pabc.writeln("••••••••••••••••••••••••••••••••••••••••••••••");
            Pabc.writeln("");
            Crt.Delay(5000);
            Pabc.writeln("                            Ваш компьютер надёжно защищён!");
            Pabc.writeln("Пока вы слышали сигнал,System 1.6 Offise/Home отправляла сообщение на официальный сайт,в результате чего Ваш компьютер защищён системой SYSIRS!");
            Pabc.writeln("В целях Вашей безопасности проводите эту операцию еженедельно!");
            Pabc.writeln("С уважением System`s corporation");
            Pabc.writeln("");
            Pabc.writeln("");
            Pabc.writeln("");
            Crt.Delay(15000);
        }

        /// <summary>
        /// Repeats until a choice that leaves the start menu: 1, 2, 4 and 6 each return a
        /// StartChoice. 5 runs FileSystematization, and 3 or any other number plays an update
        /// sequence of 10, 5 and 3 seconds; both then show the menu again.
        /// </summary>
        private static StartChoice StartMenu()
        {
            while (true)
            {
                WriteStartMenu();
                ReadChoice();
                switch (vybor)
                {
                    case 1:
                        return StartChoice.ChangeUser;
                    case 2:
                        return StartChoice.ShutDown;
                    case 4:
                        return StartChoice.FullCheck;
                    case 5:
                        FileSystematization();
                        break;
                    case 6:
                        return StartChoice.Back;
                    default:
                        Crt.TextBackground(White);
                        Crt.ClrScr();
                        Crt.TextColor(Blue);
                        Pabc.writeln("Подождите идёт поиск обновлений!");
                        Pabc.writeln("Это может занять некоторое время");
                        Crt.Delay(10000);
                        Pabc.writeln("Подождите идёт установка обновлений");
                        Crt.Delay(5000);
                        Pabc.writeln("Обновление завершено!Подождите идёт перенаправление");
                        Crt.Delay(3000);
                        break;
                }
            }
        }

        /// <summary>
        /// Only the length of the entered text is used, for the count message. The printed result
        /// is chosen by numberDrawn alone and does not depend on the text.
        /// </summary>
        private static void FileSystematization()
        {
            while (true)
            {
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("                            Sysтимизация файлов:");
                Pabc.writeln("1-Ввести текст для преобразования,2-назад");
                ReadChoice();
                // 2 returns to the start menu; any other number asks for a text.
                if (vybor == 2)
                    return;
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Pabc.writeln("Введите текст");
                Pabc.read(ref sys);
                Pabc.readln();
                // Pabc.Length gives the character count that is echoed back to the user.
                n = Pabc.Length(sys);
                Pabc.writeln("Вы ввели ", n, " символов!");
                Pabc.writeln("Подождите 5 сек.");
                Crt.Delay(5000);
                // numberDrawn comes from Random(numberRange), with numberRange set to 10 in Main;
                // draws that match no case print the default string.
                numberDrawn = Pabc.Random(numberRange);
                switch (numberDrawn)
                {
                    case 2: Pabc.writeln("ygnbytmkhjm"); break;
                    case 3: Pabc.writeln("pogjhknmkljllkooioh7687h"); break;
                    case 4: Pabc.writeln("iyrwecmoicm"); break;
                    case 5: Pabc.writeln("3jklhg4gfjhf5d"); break;
                    case 6: Pabc.writeln("dsfsggtehdjhkj"); break;
                    case 7: Pabc.writeln("ljiuhmynfmu6ikm"); break;
                    case 8: Pabc.writeln("yuiyrjghm"); break;
                    case 9: Pabc.writeln("3gs5fd6gfds5fgdsg798fsd74fdsg39difb"); break;
                    case 10: Pabc.writeln("n87nmsdmkh78nnmdl8"); break;
                    default: Pabc.writeln("yuiyrweicmoiuecm"); break;
                }
                Pabc.writeln("Ваш текст преобразован!");
                Crt.Delay(500);
                Pabc.writeln("Введите символ перехода");
                Pabc.readln();
            }
        }

        /// <summary>
        /// The gamer menu, reached from SelectUser only in Home. 3 returns to the user menu, 2
        /// opens Millionaire, and 1 or any other number opens GuessNumber. Each pass waits 1.5 s, 3
        /// s and 0.5 s before reading the choice.
        /// </summary>
        private static void Gamer()
        {
            while (true)
            {
                Crt.Delay(1500);
                Crt.TextBackground(Blue);
                Crt.ClrScr();
                Crt.TextColor(White);
                Pabc.writeln("Добро пожаловать");
                Crt.Delay(3000);
                Pabc.writeln("                                      GAMER");
                Crt.Delay(500);
                Pabc.writeln("1-Угадай число v.02");
                Pabc.writeln("2-millionary v.02");
                Pabc.writeln("3-Сменить пользователя");
                ReadChoice();
                if (vybor == 3)
                    return;
                if (vybor == 2)
                    Millionaire();
                else
                    GuessNumber();
            }
        }

        /// <summary>
        /// One guess per round. 2 at the menu leaves, and any other number starts a round; after
        /// the result and a three-second pause the loading screen and menu come back.
        /// </summary>
        private static void GuessNumber()
        {
            while (true)
            {
                Crt.ClrScr();
                Pabc.writeln("Загрузка программы...");
                Crt.Delay(3000);
                Crt.ClrScr();
                Pabc.writeln("                                 Угадай число v0.2");
                Pabc.writeln("1-Угадать число");
                Pabc.writeln("2-Выход");
                ReadChoice();
                if (vybor == 2)
                    return;
                Crt.ClrScr();
                Pabc.writeln("Введите число от 1 до 10");
                // Random(numberRange) + 1 gives 1 to 10 for numberRange = 10, matching the prompt.
                // A new number is drawn each round.
                numberDrawn = Pabc.Random(numberRange) + 1;
                Pabc.read(ref guess);
                Pabc.readln();
                // Only an exact match wins, for example a draw of 7 and a guess of 7. Any other
                // integer, including one outside 1 to 10, counts as a miss.
                if (guess == numberDrawn)
                    Pabc.writeln("Вы угадали!");
                else
                {
                    Crt.ClrScr();
                    Crt.TextBackground(Blue);
                    Crt.TextColor(White);
                    Pabc.writeln("Вы не угадали");
                }
                Crt.Delay(3000);
            }
        }

        /// <summary>
        /// Four-second failure notice shared by AskQuestion and by the Millionaire menu for an
        /// unknown choice.
        /// </summary>
        private static void WrongAnswer()
        {
            Crt.TextColor(LightRed);
            Pabc.writeln("Ваш ответ оказался не правильным!");
            Pabc.writeln("Вы будите перенаправленны в меню игры через 4сек");
            Crt.Delay(4000);
        }

        /// <summary>
        /// Returns false after WrongAnswer unless the answer is correct, or alsoCorrect where two
        /// options read the same. A right answer makes rightAnswers grow by one.
        /// </summary>
        private static bool AskQuestion(string question, string answer1, string answer2, string answer3, string prompt, int correct, int alsoCorrect = 0)
        {
            Pabc.writeln(question);
            Crt.Delay(300);
            Pabc.writeln(answer1);
            Crt.Delay(200);
            Pabc.writeln(answer2);
            Crt.Delay(100);
            Pabc.writeln(answer3);
            Crt.Delay(4000);
            Pabc.writeln(prompt);
            ReadChoice();
            // The range is tested first, so the default alsoCorrect of 0 can never match. With
            // correct 3 and alsoCorrect 1, the inputs 1 and 3 pass, 2 fails, and 4 fails the range
            // test.
            if (vybor < 1 || vybor > 3 || (vybor != correct && vybor != alsoCorrect))
            {
                WrongAnswer();
                return false;
            }
            Pabc.writeln("Ваш ответ оказалса правильным"); rightAnswers++;
            Crt.Delay(2000);
            return true;
        }

        /// <summary>
        /// Only 2 ends the game; 1, 3 or any other number goes on to the next round.
        /// </summary>
        private static bool ContinueGame()
        {
            Crt.ClrScr();
            Pabc.writeln("Продолжить игру?");
            Pabc.writeln("1-Да,2-Нет");
            ReadChoice();
            return vybor != 2;
        }

        /// <summary>
        /// Four rounds, each asking one question drawn with Random(questionRange) from its own set.
        /// A wrong answer or declining to continue goes back to the menu.
        /// </summary>
        private static void Millionaire()
        {
            // A 14-second loading pause comes before the growing bar.
            Crt.TextBackground(White);
            Crt.ClrScr();
            Crt.TextColor(Blue);
            Pabc.writeln("Загрузка программы...");
            Crt.Delay(14000);
            Crt.ClrScr();
            // Thirteen bars shown 200 ms each, about 2.6 s in all. The last one is 80 dashes, as
            // wide as Separator.
            string[] bars =
            {
                "---",
                "--------",
                "-------------",
                "-------------------",
                "---------------------------",
                "-------------------------------------",
                "-----------------------------------------------",
                "------------------------------------------------------",
                "-----------------------------------------------------------",
                "------------------------------------------------------------------",
                "------------------------------------------------------------------------",
                "------------------------------------------------------------------------------",
                "--------------------------------------------------------------------------------"
            };
            foreach (string bar in bars)
            {
                Pabc.writeln("Подождите идёт загрузка!");
                Pabc.writeln(""); Pabc.writeln(""); Pabc.writeln(""); Pabc.writeln(bar);
                Crt.Delay(200);
                Crt.ClrScr();
            }
            // 3 leaves Millionaire and returns to Gamer, 2 shows the records, and 1 starts a new
            // game.
            while (true)
            {
                Crt.TextBackground(White);
                Crt.ClrScr();
                Crt.TextColor(Blue);
                Crt.ClrScr();
                Pabc.writeln("                                   Меню:");
                Pabc.writeln("                               1-Новая игра");
                Pabc.writeln("                                2-Рекорды");
                Pabc.writeln("                                 3-Выход");
                Pabc.writeln("Создатель-Пётр Сидоров");
                ReadChoice();
                if (vybor == 3)
                    return;
                if (vybor == 2)
                {
                    Crt.ClrScr();
                    Crt.TextColor(Blue);
                    // rightAnswers keeps its value after a game ends or the user leaves, so this
                    // shows the latest game's count, including a game stopped early. 4 means all
                    // rounds were passed.
                    if (rightAnswers == 4) Pabc.writeln("Вы прошли всю игру");
                    else Pabc.writeln("Вы ответели правильно на ", rightAnswers, " вопрос/а/ов");
                    Crt.Delay(4000);
                    continue;
                }
                // Numbers other than 1, 2 and 3 show the wrong-answer notice and return to the
                // menu without touching rightAnswers.
                if (vybor != 1)
                {
                    WrongAnswer();
                    continue;
                }
                // Cleared before round one so that each new game counts from zero.
                rightAnswers = 0;
                bool right;
                // questionRange is 5 in Main, so questionDrawn is 0 to 4. Draws without a case,
                // here 0 and 3, give the default question.
                questionDrawn = Pabc.Random(questionRange);
                switch (questionDrawn)
                {
                    case 1:
                        right = AskQuestion("Кто такие мериносы?", "1-Козы", "2-Ламы", "3-Овцы", "Введите свой ответ", 3);
                        break;
                    case 2:
                        right = AskQuestion("Кто герой Русской песни \"Есть на Волге утёс\"?", "1-Иван грозный", "2-Стенька Разин", "3-Емельян Пугачёв", "Введите свой ответ", 2);
                        break;
                    case 4:
                        right = AskQuestion("Салон связи по словам которого возможно всё", "1-Life", "2-Velcom", "3-MTC", "введите свой ответ", 1);
                        break;
                    case 6:
                        right = AskQuestion("Родиной какого пива является Белорусь?", "1-Карлзберг", "2-Златый базант", "3-Речитское", "Введите свой ответ", 3);
                        break;
                    default:
                        right = AskQuestion("Кто написал \"Война и мир\"?", "1-Некрасов", "2-Симонов", "3-Л.Н.Толстой", "Введит свой ответ", 3);
                        break;
                }
                // A wrong answer, or a 2 at ContinueGame, returns to the menu with rightAnswers
                // holding the rounds passed. The || operator stops at the first true operand, so
                // ContinueGame is not asked after a wrong answer.
                if (!right || !ContinueGame())
                    continue;
                // Round two: the draws 0 and 4 give the default question.
                questionDrawn = Pabc.Random(questionRange);
                switch (questionDrawn)
                {
                    case 1:
                        right = AskQuestion("Как звали невесту Эдмона Дантеса будущего графа Монте-Кристо?", "1-Лада", "2-Хонда", "3-Мерседес", "Введите свой ответ", 3);
                        break;
                    case 2:
                        right = AskQuestion("Кто изобрёл первое радио?", "1-Попов", "2-Ньютон", "3-Белов", "Введите свой ответ", 1);
                        break;
                    case 3:
                        right = AskQuestion("Что сказал Ленин?", "1-Отдыхать,отдыхать и ещё раз отдыхать", "2-Учиться,учиться и ещё раз учиться", "3-Работать,работать,работать!", "Введите свой ответ", 2);
                        break;
                    case 6:
                        right = AskQuestion("Продолжите фразу:\"В здоровом теле,здоровый...", "1-Метабализм", "2-Организм", "3-Дух", "Введите свой ответ", 3);
                        break;
                    default:
                        right = AskQuestion("Какая Русская сказка существует?", "1-Куры-лебеди", "2-Утки-аисты", "3-Гуси-лебеди", "Введите свой ответ", 3);
                        break;
                }
                if (!right || !ContinueGame())
                    continue;
                // Round three: the draws 0 and 1 give the default question. Draw 4 uses
                // alsoCorrect, so both 1 and 3 are accepted.
                questionDrawn = Pabc.Random(questionRange);
                switch (questionDrawn)
                {
                    case 2:
                        right = AskQuestion("Сколько граней у куба?", "1-4", "2-6", "3-12", "Введите свой ответ", 2);
                        break;
                    case 3:
                        right = AskQuestion("Какую максимальную скорость может развить гепард?", "1-56км/ч", "2-64км/ч", "3-72км/ч", "Введите свой ответ", 3);
                        break;
                    case 4:
                        right = AskQuestion("Как правильно писать?", "1-колбаса", "2-калбоса", "3-колбаса", "Введите свой ответ", 3, 1);
                        break;
                    case 6:
                        right = AskQuestion("Сколько всего нот?", "1-7", "2-8", "3-6", "Введите свой ответ", 1);
                        break;
                    default:
                        right = AskQuestion("Без чего во все времена не могли построить деревенский дом в отличии от городского?", "1-без чердака", "2-без дымохода", "3-без кабеля электроэнергии", "Введите свой ответ", 2);
                        break;
                }
                if (!right || !ContinueGame())
                    continue;
                // Round four: the draws 0 and 3 give the default question.
                questionDrawn = Pabc.Random(questionRange);
                switch (questionDrawn)
                {
                    case 1:
                        right = AskQuestion("Дальняя прогулка с рюкзаком", "1-автостоп", "2-пикник", "3-поход", "Введите свой ответ", 3);
                        break;
                    case 2:
                        right = AskQuestion("Посредник в торговых сделках", "1-Менеджер", "2-Продавец", "3-Диллер", "Введите свой ответ", 3);
                        break;
                    case 4:
                        right = AskQuestion("Гениальная актриса Роми ...", "1-Шнайдер", "2-Шнильман", "3-Шникельман", "Введите свой ответ", 1);
                        break;
                    case 6:
                        right = AskQuestion("Спасение от жажды", "1-Fanta", "2-Вода", "3-Diroll", "Введите свой ответ", 2);
                        break;
                    default:
                        right = AskQuestion("Дорога ... к обеду", "1-куриная ножка", "2-ложка", "3-тарелка", "Введите свой ответ", 2);
                        break;
                }
                // Round four has no continue prompt. A right answer leaves rightAnswers at 4, and
                // after the congratulation the loop shows the menu again.
                if (!right)
                    continue;
                Pabc.writeln("Подождите...");
                Crt.Delay(3000);
                Pabc.writeln("Поздравляем Вы прошли всю игру!!!");
                Crt.Delay(2000);
            }
        }
    }
}
