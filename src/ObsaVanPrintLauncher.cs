/*
 * Finds a Java runtime and starts a Java desktop application from the jars beside this executable,
 * showing a German error box and returning 1 if anything fails. FindJava picks the executable, and
 * Main checks the lib folder before launching.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class ObsaVanPrintLauncher
{
    [STAThread]
    private static int Main()
    {
        // BaseDirectory is the folder the executable was loaded from, so runtime and lib are found
        // beside it whatever the current directory is.
        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        string java = FindJava(baseDir);
        string libDir = Path.Combine(baseDir, "lib");

        if (string.IsNullOrWhiteSpace(java))
        {
            MessageBox.Show(
                "Java wurde nicht gefunden.\n\nBitte Java installieren oder den Ordner runtime neben diese EXE legen.",
                "ObsaVan-Print",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 1;
        }

        if (!Directory.Exists(libDir))
        {
            MessageBox.Show(
                "Der lib-Ordner wurde nicht gefunden.\n\nBitte den kompletten ObsaVan-Print Ordner kopieren.",
                "ObsaVan-Print",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 1;
        }

        try
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = java;
            // The quoted lib\* wildcard makes Java add every jar in lib to the class path. The
            // quotes keep paths with spaces, such as C:\Obsa Van\lib\*, in one argument.
            startInfo.Arguments = "-cp \"" + Path.Combine(libDir, "*") + "\" com.example.printer.desktop.PrinterDesktopApp";
            startInfo.WorkingDirectory = baseDir;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            // The launcher does not wait for Java, so the exit code 0 only means the process
            // started.
            Process.Start(startInfo);
            return 0;
        }
        catch (Exception ex)
        {
            MessageBox.Show(
                "ObsaVan-Print konnte nicht gestartet werden.\n\n" + ex.Message,
                "ObsaVan-Print",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 1;
        }
    }

    private static string FindJava(string baseDir)
    {
        // Order sets priority: the bundled runtime first, then JAVA_HOME, then a fixed install
        // path. An unset JAVA_HOME gives the relative bin\javaw.exe, which is checked against the
        // current directory.
        string[] candidates = new string[]
        {
            Path.Combine(baseDir, "runtime", "bin", "javaw.exe"),
            Path.Combine(Environment.GetEnvironmentVariable("JAVA_HOME") ?? "", "bin", "javaw.exe"),
            @"C:\Program Files\Android\Android Studio\jbr\bin\javaw.exe"
        };

        foreach (string candidate in candidates)
        {
            if (!string.IsNullOrWhiteSpace(candidate) && File.Exists(candidate))
            {
                return candidate;
            }
        }

        // Falls back to the bare name, which is looked up on PATH when the process starts; if it
        // isn't found there, Process.Start throws and the catch in Main reports it.
        return "javaw.exe";
    }
}
