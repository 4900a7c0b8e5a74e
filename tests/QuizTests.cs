/*
 * getQuestions returns a question and answer pair, and the test requires both to come from one
 * element of quiz_questions.xml
 */
using System.Xml.Linq;
using Xunit;

namespace GUI_lesson.Tests
{
    public class QuizTests
    {
        [Fact]
        public void GetQuestionsGivesAShippedTitleWithItsOwnAuthor()
        {
            var QA = Quiz.getQuestions();

            Assert.NotEmpty(QA.Item1);
            Assert.Contains(XDocument.Load("quiz_questions.xml").Descendants(),
                Book => (string)Book.Attribute("question") == QA.Item1 && (string)Book.Attribute("answer") == QA.Item2);
        }
    }
}
