// Stand-in for MATLAB's COM automation server: each instance is one GNU Octave session (octave-cli).
using System.Diagnostics;
using System.Text;

namespace MLApp
{
    public class MLApp
    {
        const string Marker = "--MLApp-done--";

        readonly Process _octave = Process.Start(new ProcessStartInfo("octave-cli", "--quiet --no-init-file")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        });

        // Runs the command (an error is printed, not thrown) and returns what it printed.
        public string Execute(string command)
        {
            _octave.StandardInput.WriteLine($"eval('{command.Replace("'", "''")}', 'disp(lasterr)')");
            _octave.StandardInput.WriteLine($"disp('{Marker}'); fflush(stdout);");
            var output = new StringBuilder();
            string line;
            while (!(line = _octave.StandardOutput.ReadLine()).EndsWith(Marker))
                output.AppendLine(line);
            return output.Append(line, 0, line.Length - Marker.Length).ToString();
        }
    }
}
