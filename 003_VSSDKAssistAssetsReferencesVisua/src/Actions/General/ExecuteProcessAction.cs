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

        public string FileName { get; set; }

        public string Arguments { get; set; }

        public bool CreateWindow { get; set; }

        public ProcessWindowStyle WindowStyle { get; set; }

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
