using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace Tricotitricota {
	// Program is the starter class
	internal static class Program {
		[STAThread]
        static void Main(string[] arguments) {
            // Call to this helper class enforces single instance of the application
		    SingleInstanceApp app = new SingleInstanceApp();
            app.Run(arguments);
        }
	}

    // Class that turns the application into a single instance one
    // SingleInstanceApp provides the ability to detect "single instance" launch semantencis 
    // and provides the event to indicate we have been asked to activate ourselves because another 
    // instance of our application has been activated.
    internal class SingleInstanceApp : WindowsFormsApplicationBase {
        /// <summary>
        /// With IsSingleInstance a later launch raises StartupNextInstance in this process instead
        /// of opening a second window.
        /// </summary>
        public SingleInstanceApp() {
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            this.StartupNextInstance +=
                         new StartupNextInstanceEventHandler(
                             this.OnCreateNextInstance);
        }

        protected override void OnCreateMainForm() {
            this.MainForm = new MainForm();

            // Arguments are copied into a static array because the window reads them after
            // construction.
            Tricotitricota.MainForm.Arguments = new string[this.CommandLineArgs.Count];
            this.CommandLineArgs.CopyTo(Tricotitricota.MainForm.Arguments, 0);
        }

        //We have a second instance launched by the end user
        protected void OnCreateNextInstance(
                                    object sender,
                                    StartupNextInstanceEventArgs eventArgs) {
            // Runs when another launch hands its command line over to this instance.
            string[] arguments = new string[eventArgs.CommandLine.Count];
            eventArgs.CommandLine.CopyTo(arguments, 0);

            object[] args = { this.MainForm, arguments };

            // Invoke marshals the call to the form's UI thread, since this event may be raised on
            // another thread.
            this.MainForm.Invoke(new MainForm.ProcessParametersDelegate(((MainForm)this.MainForm).ProcessParameters), args);
        }
    }
}
