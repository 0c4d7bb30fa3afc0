/*
 * Writes a WAV file as a fixed 44-byte header (RIFF tag, a 16-byte PCM fmt chunk and the data
 * chunk header) followed by the samples, replacing any file at the path.
 */
using System;
using System.IO;
using System.Text;

namespace AudioURT
{
    /// <summary>
    /// Writes recorded PCM samples as a WAV file.
    /// </summary>
    public class WaveFile
    {
        public static LogWriter LogWriter { get; set; }

        public static void Create(string path, uint samplesPerSecond, short bitsPerSample, short channels, byte[] data)
        {
            // Bytes per sample frame: 2 channels of 16 bits give 4.
            short blockAlign = (short)(channels * bitsPerSample / 8);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after its own 8 bytes: "WAVE" (4), the fmt chunk
                // with its header (24) and the data chunk header (8) make 36, plus the samples.
                writer.Write(36 + data.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                // BinaryWriter writes each value little-endian at the width of its C# type, so the
                // short casts and parameter types set the field sizes; 1 is the PCM tag.
                writer.Write((short)1);
                writer.Write(channels);
                writer.Write(samplesPerSecond);
                // Byte rate: 44100 samples per second with a block of 4 gives 176400.
                writer.Write(samplesPerSecond * (uint)blockAlign);
                writer.Write(blockAlign);
                writer.Write(bitsPerSample);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(data.Length);
                writer.Write(data);
            }
            if (LogWriter != null)
                LogWriter.WriteToLog("WaveFile.Create - " + path + " - bytes: " + data.Length);
        }
    }
}
