/*
 * Reads and writes player scores in data.xml, opening the file afresh on every call so nothing is
 * cached. getScoreBoard scans every element with a name attribute into a (name, score) list sorted
 * highest first, which printScoreBoard writes to the console and StringScoreBoard joins into one
 * line per player. getScore scans for a name and returns its score, and setScore loads the whole
 * document, changes the score attribute of each users/user element with that name, and saves it
 * back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace GUI_lesson
{
    class Score
    {
        //score stuff here
        public static List<Tuple<string, int>> getScoreBoard()
        {
            // The relative path is resolved against the process's current working directory.
            XmlReader reader = XmlReader.Create("data.xml");

            // Creating tuple list with all the users
            List<Tuple<string, int>> Scoreboard = new List<Tuple<string, int>>();

            // name and score inside tuple
            int UserScore = 0;

            while (reader.Read())
            {
                // user
                if (reader.GetAttribute("name") != null)
                {
                    // When the score attribute is missing or not a number, TryParse sets UserScore
                    // to 0, so such a player is listed with 0.
                    int.TryParse(reader.GetAttribute("score"), out UserScore);

                    Scoreboard.Add(Tuple.Create(reader.GetAttribute("name"), UserScore));
                }
            }
            reader.Close();

            // sort the thing by descending order
            Scoreboard.Sort((x, y) => y.Item2.CompareTo(x.Item2));
            // The comparison runs y against x, so the list comes back highest first: scores 3, 7,
            // 5 give 7, 5, 3.
            return Scoreboard;
        }

        public static void printScoreBoard()
        {
            Console.WriteLine("Scoreboard: \n------------------\n");
            foreach (var User in getScoreBoard())
            {
                Console.WriteLine(User.Item1 + ": " + User.Item2);
            }
            Console.WriteLine("\n------------------\n\n");
        }

        public static string StringScoreBoard()
        {
            string text = "";
            foreach (var User in getScoreBoard())
            {
                // Each player ends with a newline; an empty list gives an empty string.
                text += User.Item1 + ": " + User.Item2 + "\n";
            }
            return text;
        }

        public static int getScore(string AccountName)
        {
            // allows us to read from our xml object
            XmlReader reader = XmlReader.Create("data.xml");

            // declaring our default state
            int Score = 0;

            // read the file and check for our account
            while (reader.Read())
            {
                // let us know if we found it!
                if (reader.GetAttribute("name") == AccountName)
                {
                    // Each matching element overwrites Score, so the last match wins; with no
                    // match, or an unparsable value, the result is 0.
                    int.TryParse(reader.GetAttribute("score"), out Score);
                }
            }
            reader.Close();
            return Score;
        }

        public static void setScore(string AccountName, int Score)
        {
            XDocument xDocument = XDocument.Load("data.xml");
            IEnumerable<XElement> nodes = from c in xDocument.Elements("users").Elements("user")
                                          select c;
            foreach (var node in nodes)
            {
                // check all elements, 
                if (node.Attribute("name").Value == AccountName)
                {
                    // Only users/user elements are checked here, while getScore matches any
                    // element with a name attribute.
                    node.Attribute("score").Value = Score.ToString();
                }
            } 
            // The file is saved even when no user matched, leaving its content as it was.
            xDocument.Save("data.xml");
        }
    }
}
