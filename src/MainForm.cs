namespace EasyVoice_wsk
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using SKYPE4COMLib;

    public class MainForm : Form
    {
        private IContainer components;
        private System.Windows.Forms.Timer close_timer;
        private Label label_easyvoice_wsk;

        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The close timer fires after 5000 ms, so the form closes five seconds after opening.
        /// </summary>
        private void close_timer_Tick(object sender, EventArgs e)
        {
            base.Close();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                Skype skype = new SkypeClass();
                skype.Attach(6, true);
                Command command = new CommandClass();
                command.Blocking = true;
                CallCollection activeCalls = skype.ActiveCalls;
                // GetTempPath ends with a separator, so plain concatenation gives a valid file
                // path.
                string input_audio_file = Path.GetTempPath() + @"output.wav";
               
                // With no active calls nothing plays, but the confirmation still shows.
                if (activeCalls.Count > 0)
                {
                  
                    // Skype4COM collections are indexed from 1 through Count, so the bound is
                    // inclusive.
                    for (int i = 1; i <= activeCalls.Count; i++)
                    {
                        // Sets the call's input to the file, so the other party hears it.
                        activeCalls[i].set_InputDevice(TCallIoDeviceType.callIoDeviceTypeFile, input_audio_file);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Exception caught when initializing Skype API.\r\n\r\n *Please make sure your Skype is running \r\n\r\n" + exception.Message, "Error");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_easyvoice_wsk = new System.Windows.Forms.Label();
            this.close_timer = new System.Windows.Forms.Timer(this.components);
            base.SuspendLayout();
            this.label_easyvoice_wsk.AutoSize = true;
            this.label_easyvoice_wsk.Location = new System.Drawing.Point(56, 9);
            this.label_easyvoice_wsk.Name = "label_easyvoice_wsk";
            this.label_easyvoice_wsk.Size = new System.Drawing.Size(102, 13);
            this.label_easyvoice_wsk.TabIndex = 0;
            this.label_easyvoice_wsk.Text = "Voice message sent";
            this.close_timer.Enabled = true;
            this.close_timer.Interval = 5000;
            this.close_timer.Tick += new System.EventHandler(this.close_timer_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(207, 36);
            base.Controls.Add(this.label_easyvoice_wsk);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MainForm";
            this.Opacity = 0.8;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "EasyVoice ";
            base.Load += new System.EventHandler(this.MainForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
