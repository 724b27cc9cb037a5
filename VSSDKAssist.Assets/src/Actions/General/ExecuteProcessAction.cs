using System.Diagnostics;
using VSSDKAssist.Assets.Actions.Base;

namespace VSSDKAssist.Assets.Actions.General
{
    /// <summary>
    /// Starts a program with arguments and, unless told otherwise, waits until it ends.
    /// </summary>
    public class ExecuteProcessAction : ActionBase
    {
        private bool waitForExit = true;

        /// <summary>
        /// Gets/Sets the program to start.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets/Sets the program's arguments.
        /// </summary>
        public string Arguments { get; set; }

        /// <summary>
        /// Gets/Sets whether the program gets a window.
        /// </summary>
        public bool CreateWindow { get; set; }

        /// <summary>
        /// Gets/Sets the style of the program's window.
        /// </summary>
        public ProcessWindowStyle WindowStyle { get; set; }

        /// <summary>
        /// Gets/Sets whether the action waits until the program ends.
        /// </summary>
        public bool WaitForExit
        {
            get { return waitForExit; }
            set { waitForExit = value; }
        }

        protected override void OnExecute()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(FileName, Arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = !CreateWindow;
            startInfo.WindowStyle = WindowStyle;

            using (Process process = Process.Start(startInfo))
            {
                if (waitForExit)
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
