/*
 * checks that each user keeps a separate score and that the leaderboard is ordered by score.
 */
using System.IO;
using Xunit;

namespace GUI_lesson.Tests
{
    [Collection("data.xml")]
    public class ScoreTests
    {
        public ScoreTests()
        {
            File.Copy("shipped/data.xml", "data.xml", true);
        }

        [Fact]
        public void ScoresAreKeptPerUserAndTheLeaderboardListsTheHighestFirst()
        {
            Auth.Register("alice", "a");
            Auth.Register("bob", "b");

            Score.setScore("alice", 3);
            Score.setScore("bob", 7);

            Assert.Equal(3, Score.getScore("alice"));
            Assert.Equal(7, Score.getScore("bob"));
            // one "name: score" line per user, each ending in a newline, highest first, so bob's 7
            // comes before alice's 3
            Assert.Equal("bob: 7\nalice: 3\n", Score.StringScoreBoard());
        }
    }
}
