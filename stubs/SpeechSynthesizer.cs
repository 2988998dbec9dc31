// Stand-in for System.Speech's SpeechSynthesizer, which is Windows-only and not in Mono. It holds
// only the members that MainForm calls and hands the text on to Debian's `espeak-ng`.
using System.Diagnostics;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        /// <summary>
        /// Returns once espeak-ng has finished speaking the text.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            ProcessStartInfo start = new ProcessStartInfo("espeak-ng", "--stdin");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(textToSpeak);
                process.StandardInput.Close();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
        }
    }
}
