// Stand-in for an Android phone, on the command line: one command a line on standard input.
using System;
using System.Threading;

namespace AndroidDevice
{
    public static class Program
    {
        const string Help = @"commands:
  tap N|NAME|TEXT          tap a button, link or date picker (by its number, x:Name or text)
  type [ENTRY] TEXT        type into an entry, one key at a time
  backspace [ENTRY] [N]    press backspace (N times)
  enter [ENTRY]            press the keyboard's return key
  date YYYY-MM-DD          pick a date in the open date dialog
  camera [TEXT]            the camera sees a code with this text (none: an empty code)
  push TEXT                a push arrives;  push-tap TEXT: the user taps it
  back                     the back button
  wait SECONDS             let time pass
  screen                   show the screen again
  quit";

        /// <summary>
        /// Options: --storage DIR (the app's folder on the phone; default ./phone-storage),
        /// --push MESSAGE (the app is started by tapping a push).
        /// </summary>
        public static int Main(string[] args)
        {
            string storage = "phone-storage", push = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
                if (args[i] == "--storage")
                    storage = args[i + 1];
                else if (args[i] == "--push")
                    push = args[i + 1];

            var output = new object();
            string last = null;
            var phone = new Phone(storage);
            phone.Output = line => { lock (output) Console.WriteLine(line); };

            void ShowIfChanged(bool always)
            {
                string screen = phone.Screen();
                lock (output)
                    if (always || screen != last)
                        Console.Write(screen);
                last = screen;
            }

            Console.WriteLine(Help);
            phone.Start(push);
            ShowIfChanged(true);
            // Screens that change without a command (an answer from the server, a push) are shown too.
            using (new Timer(_ => ShowIfChanged(false), null, 500, 500))
            {
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.Trim().Length == 0)
                        continue;
                    lock (output)
                        Console.WriteLine("> " + line);
                    string answer = phone.Do(line);
                    if (answer != null)
                        lock (output)
                            Console.WriteLine(answer);
                    ShowIfChanged(line.Trim() == "screen");
                }
            }
            return 0;
        }
    }
}
