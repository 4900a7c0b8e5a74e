using System;
using System.Collections.Generic;

namespace GUI_lesson
{
    class MiscFunctions
    {
        /// <summary>
        /// Only "n" returns false. "y" and every other key return true.
        /// </summary>
        public static bool QuitMenu()
        {
            // need to declare return in the "default" portion too, so all code paths return a value
            ConsoleKeyInfo key = Console.ReadKey();
            switch (key.KeyChar.ToString().ToLower())
            {
                case "y":
                    Console.WriteLine("Continuing...\n");
                    return true;
                case "n":
                    Console.WriteLine("Returning to menu...\n");
                    return false;
            }
            return true;
        }
        // I had to make this, because it doesnt seem to print arrays otherwise
        public static string printArray(Array ArrayToPrint)
        {
            string ArrayString = "";

            // var or specified type, doesnt make a difference
            foreach (var i in ArrayToPrint)
            {
                // A trailing ", " follows the last element. An empty array gives "".
                ArrayString += i.ToString() + ", ";
            }
            return ArrayString;
        }
        public static string printList<T>(List<T> ListToPrint)
        {
            string ListString = "";
            foreach(var ListValue in ListToPrint)
            {
                // Same format as printArray, with a trailing ", " and "" for an empty list.
                ListString += ListValue.ToString() + ", ";
            }
            return ListString;
        }

        // reads a password from the console, masking each typed character
        public static string ReadPassword(char Character)
        {
            bool Reading = true;
            string Password = "";

            while (Reading == true)
            {
                // Passing true stops the console from echoing the key, so the mask character is
                // the only visible output.
                ConsoleKeyInfo CurrentReading = Console.ReadKey(true);
                if (CurrentReading.Key == ConsoleKey.Enter)
                {
                    // Enter ends input and is not added to the password.
                    Reading = false;
                    Console.WriteLine("\n");
                }
                else if (CurrentReading.Key == ConsoleKey.Backspace)
                {
                    // drop the last character and its mask
                    if (Password.Length > 0)
                    {
                        Password = Password.Substring(0, Password.Length - 1);
                        // Moves back, overwrites the mask with a space, then moves back again.
                        Console.Write("\b \b");
                    }
                }
                else
                {
                    // Every other key is appended by its KeyChar and echoed as the mask character.
                    Password += CurrentReading.KeyChar.ToString();
                    Console.Write(Character);
                }
            }

            return Password;
        }

        public static string ReadPassword()
        {
            return ReadPassword('*');
        }
    }
}
