/*
 * checks registration and login against data.xml. xUnit builds a new instance for each test, so
 * every test starts from a fresh copy of shipped/data.xml, and the shared collection keeps these
 * tests from running alongside ScoreTests, which use the same file.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace GUI_lesson.Tests
{
    [Collection("data.xml")]
    public class AuthTests
    {
        public AuthTests()
        {
            // overwriting resets the file, so a name registered by an earlier test can't make
            // Register refuse it here
            File.Copy("shipped/data.xml", "data.xml", true);
        }

        [Fact]
        public void RegisterStoresANewNameWithScoreZeroAndRefusesItAgain()
        {
            Assert.True(Auth.Register("alice", "secret"));
            Assert.False(Auth.Register("alice", "other"));

            // Single requires exactly one user element, so the refused second call must not have
            // added one
            var User = XDocument.Load("data.xml").Root.Elements("user").Single();
            Assert.Equal("alice", User.Attribute("name").Value);
            // the password must not appear as plain text anywhere in the stored element
            Assert.DoesNotContain("secret", User.ToString());
            Assert.Equal("0", User.Attribute("score").Value);
        }

        [Fact]
        public void LoginAcceptsOnlyARegisteredNameWithItsPassword()
        {
            Auth.Register("alice", "secret");

            Assert.True(Auth.Login("alice", "secret"));
            Assert.False(Auth.Login("alice", "wrong"));
            // an unknown name is refused even when the password is right for a different user
            Assert.False(Auth.Login("bob", "secret"));
        }
    }
}
