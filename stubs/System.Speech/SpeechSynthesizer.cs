// Stand-in di System.Speech, che Mono non fornisce: solo i membri che FrmSpeech chiama.
// La sintesi è passata a espeak-ng di Debian, la conversione nel formato richiesto a sox.
using System;
using System.Diagnostics;
using System.IO;
using System.Speech.AudioFormat;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        string file_wav;
        SpeechAudioFormatInfo formato;

        public void SetOutputToWaveFile(string path, SpeechAudioFormatInfo formatInfo)
        {
            file_wav = path;
            formato = formatInfo;
        }

        /// <summary>
        /// Unlike System.Speech, which speaks to the default audio device until output is
        /// redirected, this stub only writes a wave file and needs SetOutputToWaveFile called
        /// first.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            string temp = Path.GetTempFileName() + ".wav";
            try
            {
                Esegui("espeak-ng", "-v it --stdin -w \"" + temp + "\"", textToSpeak);
                Esegui("sox", "\"" + temp + "\" -r " + formato.SamplesPerSecond + " -c " + formato.ChannelCount
                    + " -b " + formato.BitsPerSample + " \"" + file_wav + "\"", null);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        static void Esegui(string programma, string argomenti, string ingresso)
        {
            ProcessStartInfo psi = new ProcessStartInfo(programma, argomenti);
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            using (Process p = Process.Start(psi))
            {
                if (ingresso != null) p.StandardInput.Write(ingresso);
                p.StandardInput.Close();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(programma + " ha restituito " + p.ExitCode);
            }
        }

        /// <summary>
        /// Empty here, while the real Dispose releases the synthesizer's resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace System.Speech.AudioFormat
{
    public enum AudioBitsPerSample
    {
        Eight = 8,
        Sixteen = 16
    }

    public enum AudioChannel
    {
        Mono = 1,
        Stereo = 2
    }

    public class SpeechAudioFormatInfo
    {
        public int SamplesPerSecond { get; private set; }
        public int BitsPerSample { get; private set; }
        public int ChannelCount { get; private set; }

        public SpeechAudioFormatInfo(int samplesPerSecond, AudioBitsPerSample bitsPerSample, AudioChannel channel)
        {
            SamplesPerSecond = samplesPerSecond;
            BitsPerSample = (int)bitsPerSample;
            ChannelCount = (int)channel;
        }
    }
}
