using System;
using System.IO;
using System.Threading;
using Xunit;

namespace GaoKao.Tests
{
    public class SoundTests
    {
        /// <summary>
        /// Under Mono a sound file that is missing ends the test run from the player's thread. The
        /// stand-in sound card lets the players open at once, not one after another.
        /// </summary>
        [Fact]
        public void PlaySounds_FindTheirFiles()
        {
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "asound.conf"));
            Tool.PlaySound();
            Tool.PlaySound1();
            Tool.PlaySoundRight();
            Tool.PlaySoundError();
            Thread.Sleep(1000);
        }
    }
}
