using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace GUI_lesson
{
    class Quiz
    {
        // using lists to store all the questions and answers
        public static List<string> QuestionArray = new List<string>();
        public static List<string> AnswerArray = new List<string>();

        /// <summary>
        /// Every element that carries a question attribute adds one entry. Its answer is null if
        /// that attribute is absent.
        /// </summary>
        public static void Initialise()
        {
            // storing the values of all the quesitons in lists to be accesssed later
            var XMLObject = "quiz_questions.xml";

            // read data from xml and store into the lists
            XmlReader reader = XmlReader.Create(XMLObject);
            int i = 0;
            while (reader.Read())
            {
                // question
                if (reader.GetAttribute("question") != null)
                {
                    // Inserting at i appends, which keeps both lists aligned by index.
                    QuestionArray.Insert(i, reader.GetAttribute("question"));
                    AnswerArray.Insert(i, reader.GetAttribute("answer"));
                    i++;
                }
            }
            reader.Close();
        }

        // returns the question and answer in a Tuple
        public static Tuple<string, string> getQuestions()
        {
            var random = new Random();

            // checking if the arrays are 0
            if (QuestionArray.Count <= 0)
            {
                // The file is loaded on the first request and loaded again on any call while the
                // lists are still empty.
                Initialise();
            }

            // questions and answers share the same index
            int index = random.Next(0, QuestionArray.Count);

            string Question = QuestionArray[index];
            string Answer = AnswerArray[index];

            // returns 2 values in a tuple, question and answer
            Tuple<string, string> QA = Tuple.Create(Question, Answer);
            return QA;
        }
    }
}
