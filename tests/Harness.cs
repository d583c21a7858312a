/*
 * Joins the plug-in as the host does: a bundle laid out in a temporary ApplicationPlugins folder
 * run by the host program, or a drawing opened in this process with a command run on an STA
 * thread while a timer drives its dialog and closes each message box it shows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlviVex.Tests
{
    public static class Harness
    {
        public static readonly string mBuilt = typeof(Harness).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "Built").Value;
        public static int mMessages;

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string WriteDrawing(string text)
        {
            string drawing = Path.Combine(TempFolder(), "Drawing.txt");
            File.WriteAllText(drawing, text);
            return drawing;
        }

        /// <summary>
        /// Copies the built bundle into a new ApplicationPlugins folder and returns its path.
        /// </summary>
        public static string LayOutBundle()
        {
            string source = Path.Combine(mBuilt, "ApplicationPlugins", "AlviVex.bundle");
            string bundle = Path.Combine(TempFolder(), "ApplicationPlugins", "AlviVex.bundle");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = bundle + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            return bundle;
        }

        public static string RunHost(string bundle, string drawing, string input)
        {
            string host = Path.Combine(mBuilt, "AcadHost");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(host, "AcadHost.exe") + "\" \"" + bundle + "\" \"" + drawing + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = host;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        /// <summary>
        /// Runs the command on an STA thread. One timer closes each open message box, counting it
        /// in mMessages; another hands the open dialog to the next step. Mono does not fire a
        /// timer again while its tick runs, so a step's message box needs the first.
        /// </summary>
        public static void RunCommand(Action command, params Action<Form>[] steps)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                int next = 0;
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (top != null && top.Visible && top.GetType().Assembly == typeof(Form).Assembly)
                    {
                        mMessages++;
                        top.Close();
                    }
                };
                driver.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (top != null && top.Visible && top.GetType().Assembly != typeof(Form).Assembly && next < steps.Length)
                    {
                        try
                        {
                            steps[next++](top);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                            top.Close();
                        }
                    }
                };
                closer.Start();
                driver.Start();
                try
                {
                    command();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                closer.Dispose();
                driver.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the command did not end");
            if (failure != null)
            {
                throw new Exception("the command failed", failure);
            }
        }

        /// <summary>
        /// Clicks a control that has no PerformClick, as a mouse click would.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
