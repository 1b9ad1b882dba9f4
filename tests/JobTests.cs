/*
 * Runs each of the stub control's three WAV jobs on files written into a fresh temporary folder.
 * Each test checks the result text, the progress getter, the recorded start and end events, and
 * the output audio. The constructor subscribes recording handlers to all six job events, so each
 * test can assert that its job raised exactly its own pair. xUnit builds a new instance for each
 * test, and Dispose deletes that test's folder. MakeWav and ReadAudio write and read the files
 * with NAudio; ReadAudio returns only the data chunk's bytes.
 */
namespace IxveZo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using IxveZo.Stubs;
    using NAudio.Wave;
    using Xunit;

    /// <summary>
    /// One test a job, through MelnoliaWavX as a caller holds it, each also checking that the
    /// job's start and end events reach a subscribed handler in order.
    /// </summary>
    public sealed class JobTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("ixvezo").FullName;
        private readonly MelnoliaWavX wav = new MelnoliaWavXControl();
        private readonly List<string> events = new List<string>();

        public JobTests()
        {
            this.wav.OnUnion += () => this.events.Add("OnUnion");
            this.wav.OnEndUnion += () => this.events.Add("OnEndUnion");
            this.wav.OnFix += () => this.events.Add("OnFix");
            this.wav.OnEndFix += () => this.events.Add("OnEndFix");
            this.wav.OnFormat += () => this.events.Add("OnFormat");
            this.wav.OnEndFormat += () => this.events.Add("OnEndFormat");
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void UnionWavWritesTheListedFilesInOrder()
        {
            // 800 frames of 16-bit mono are 1600 bytes and 400 frames are 800 bytes. Both files
            // share one format, as Union requires, so the expected output is the two arrays
            // joined.
            byte[] first = this.MakeWav("a.wav", new WaveFormat(8000, 16, 1), 800, 1000);
            byte[] second = this.MakeWav("b.wav", new WaveFormat(8000, 16, 1), 400, -3000);
            string output = Path.Combine(this.folder, "out.wav");
            this.wav.ClearFileList();
            Assert.True(this.wav.AddFileToList(Path.Combine(this.folder, "a.wav")));
            Assert.True(this.wav.AddFileToList(Path.Combine(this.folder, "b.wav")));

            Assert.Equal("OK", this.wav.UnionWav(output, false));

            Assert.Equal(new[] { "OnUnion", "OnEndUnion" }, this.events);
            // The count is 2 because Union increments it once per input it copies.
            Assert.Equal(2, this.wav.GetCurrentFile());
            Assert.Equal([.. first, .. second], ReadAudio(output).Audio);
        }

        [Fact]
        public void FixWavWritesRightSizesAndAllTheAudio()
        {
            byte[] audio = this.MakeWav("cut.wav", new WaveFormat(8000, 16, 2), 1000, 500);
            string input = Path.Combine(this.folder, "cut.wav");
            byte[] file = File.ReadAllBytes(input);
            // Zeroes the RIFF size at byte 4 and the data chunk size, which sits in the 4 bytes
            // just before the audio at the end of the file. Fix must then take the audio up to the
            // end of the file.
            BitConverter.GetBytes(0).CopyTo(file, 4);
            BitConverter.GetBytes(0).CopyTo(file, file.Length - audio.Length - 4);
            File.WriteAllBytes(input, file);
            string output = Path.Combine(this.folder, "fixed.wav");

            Assert.Equal("OK", this.wav.FixWav(input, output, false));

            Assert.Equal(new[] { "OnFix", "OnEndFix" }, this.events);
            Assert.Equal(100, this.wav.GetFixPosition());
            byte[] written = File.ReadAllBytes(output);
            // A correct RIFF size is the file length minus 8, the RIFF id and size field
            // themselves.
            Assert.Equal(written.Length - 8, BitConverter.ToInt32(written, 4));
            // The data size, read at the offset that was zeroed in the input, must now equal the
            // 4000 audio bytes (1000 stereo 16-bit frames).
            Assert.Equal(audio.Length, BitConverter.ToInt32(written, written.Length - audio.Length - 4));
            Assert.Equal(audio, ReadAudio(output).Audio);
        }

        [Fact]
        public void FormatWavConvertsStereoToMonoAtAnotherRate()
        {
            this.MakeWav("stereo.wav", new WaveFormat(8000, 16, 2), 8000, 2000);
            string output = Path.Combine(this.folder, "mono.wav");

            // Asks for 1 channel at 16000 Hz, so Format mixes down with ToMono and then resamples.
            Assert.Equal("OK", this.wav.FormatWav(Path.Combine(this.folder, "stereo.wav"), output, false, 1, 16000, 16));

            Assert.Equal(new[] { "OnFormat", "OnEndFormat" }, this.events);
            Assert.Equal(100, this.wav.GetFormatPosition());
            (WaveFormat format, byte[] audio) = ReadAudio(output);
            Assert.Equal((1, 16000, 16), (format.Channels, format.SampleRate, format.BitsPerSample));
            // 8000 frames at 8000 Hz last one second, and 16000 Hz mono 16-bit is 32000 bytes per
            // second. The output must therefore hold about 32000 bytes, with 1% slack for the
            // resampler.
            Assert.InRange(audio.Length / (double) format.AverageBytesPerSecond, 0.99, 1.01);
        }

        /// <summary>
        /// Writes frames frames of a constant value to name and returns the audio bytes.
        /// </summary>
        private byte[] MakeWav(string name, WaveFormat format, int frames, short value)
        {
            // The array holds one value per channel per frame, so 1000 stereo frames give 2000
            // shorts, or 4000 bytes.
            short[] samples = new short[frames * format.Channels];
            Array.Fill(samples, value);
            using (WaveFileWriter writer = new WaveFileWriter(Path.Combine(this.folder, name), format))
            {
                writer.WriteSamples(samples, 0, samples.Length);
            }
            return ReadAudio(Path.Combine(this.folder, name)).Audio;
        }

        private static (WaveFormat Format, byte[] Audio) ReadAudio(string path)
        {
            using (WaveFileReader reader = new WaveFileReader(path))
            {
                // Only the data chunk's audio is copied out, so comparisons look at sample bytes
                // and not at header layout.
                MemoryStream audio = new MemoryStream();
                reader.CopyTo(audio);
                return (reader.WaveFormat, audio.ToArray());
            }
        }
    }
}
