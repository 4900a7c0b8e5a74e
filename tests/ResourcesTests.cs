/*
 * checks that both embedded sounds are real WAV streams by reading their 12-byte header.
 */
using System.IO;
using Xunit;

namespace GUI_lesson.Tests
{
    public class ResourcesTests
    {
        // the window builds its two SoundPlayers from these streams
        [Fact]
        public void BothSoundsLoadAsWavStreams()
        {
            foreach (var Sound in new Stream[] { Properties.Resources.correct_ding, Properties.Resources.incorrect_buzzer })
            {
                Assert.NotNull(Sound);
                var Header = new byte[12];
                Assert.Equal(12, Sound.Read(Header, 0, 12));
                // bytes 0 to 3 hold the RIFF tag and bytes 8 to 11 the WAVE format, with the chunk
                // size in between
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(Header, 0, 4));
                Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(Header, 8, 4));
                // the stream must be longer than a 44-byte header alone
                Assert.True(Sound.Length > 44);
            }
        }
    }
}
