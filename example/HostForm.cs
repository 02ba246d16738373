// Example host: does the part of the host application that loads the DBsView plug-in, and no more.
using System;
using System.Drawing;
using System.Windows.Forms;
using DCExecuteKLLib;
using DcDBsView;
using MPIFRAMELib;

namespace DcDBsViewExample
{
    public class HostForm : Form, MPIApplication, DCAppModule
    {
        private readonly DBsView view = new DBsView();
        private readonly Label status = new Label();
        private readonly Control viewControl;

        public HostForm()
        {
            this.Size = new Size(800, 600);
            this.status.Dock = DockStyle.Bottom;
            this.Controls.Add(this.status);
            IMPIEmbedView embedView = this.view;
            embedView.OnCreate(this);
            ((IDCPlusInit)this.view).PrepareEnv(this);
            embedView.OnStartup();
            this.Text = embedView.get_Resource(0).Caption;
            // Mono has no User32.dll SetParent for OnCreateView: the view is taken by its handle
            // and docked in this window.
            this.viewControl = Control.FromHandle(new IntPtr(embedView.WinHandle));
            this.viewControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.viewControl);
            this.viewControl.BringToFront();
        }

        public void Open(string url)
        {
            DCEventArg arg = new DCEventArg();
            arg.Sender = url;
            this.view.OpenDBs(arg);
        }

        public void SendMessage(ref Guid guid, int command, int param, ref int reserved, object sender)
        {
            if (command == (int)CUSTOM_COMMAND.MPI_REQUEST_IPP_VIEW)
            {
                this.viewControl.BringToFront();
                this.Activate();
            }
        }

        public void SetEvent(DCEventArg arg)
        {
            Console.WriteLine("SetEvent " + arg.Target + " " + arg.Argument);
            this.status.Text = arg.Target + "  " + arg.Argument;
        }

        [STAThread]
        static void Main(string[] args)
        {
            HostForm host = new HostForm();
            if (args.Length > 0)
            {
                host.Shown += delegate { host.Open(args[0]); };
            }
            Application.Run(host);
        }
    }
}
