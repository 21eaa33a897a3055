/*
 * Shows one background task in a panel with a caption, a start/stop button, a description, and a
 * progress bar with a message. SetTaskParams stores the application, the task id and the start
 * function. UpdateView then looks up the task by that id in the application's task manager. It
 * switches between an idle view, which shows the description, and a running view, which shows the
 * progress. UpdateView does not poll, so it must be called again each time the task's current
 * state should appear.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using Application = Zenvidex.Fenvolin.Data.Application;

namespace Zenvidex.Fenvolin.Main
{
    public class BackgroundTaskCtrl : UserControl, IScalingControl
    {
        private Application _app;
        private string _taskId;
        private Func<Application, IBackgroundTask> _startFunc;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl captionLabel;
        private DevExpress.XtraEditors.SimpleButton startStopBtn;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl progressLabel;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;

        public BackgroundTaskCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the parent and stretches the caption, progress bar and progress label across the
        /// client width, leaving a 16-pixel margin on each side. For a client width of 479, each
        /// control gets a width of 447.
        /// </summary>
        public void ScaleControl()
        {
            Dock = DockStyle.Fill;
            var clientSize = this.GetClientSizeWithScale();
            captionLabel.SetBoundsWithScale(16, 14, clientSize.Width - 32, 13);
            progressBar.SetBoundsWithScale(16, 96, clientSize.Width - 32, 19);
            progressLabel.SetBoundsWithScale(16, 121, clientSize.Width - 32, 13);
        }

        public void UpdateView()
        {
            // If SetTaskParams has not been called yet, or no task with the stored id exists, this
            // shows the idle view with the button enabled.
            if (_app == null ||!_app.TaskManager.TryGetTask(_taskId, out var task))
            {
                descriptionLabel.Visible = true;
                progressBar.Visible = false;
                progressLabel.Visible = false;
                startStopBtn.Enabled = true;
                return;
            }

            if(task.State.IsNotCompleted())
            {
                descriptionLabel.Visible = false;
                progressBar.Visible = true;
                progressLabel.Visible = true;
                // While the task is not completed, the button is disabled only in the Canceled and
                // Starting states.
                startStopBtn.Enabled = task.State != BackgroundTaskState.Stopping && task.State != BackgroundTaskState.Created;
                progressLabel.Text = task.Message;
                progressBar.Position = task.ProgressValue;
                return;
            }
            switch (task.State)
            {
            }
        }

        /// <summary>
        /// Stores the values and sets the caption and description texts; the rest of the view is not
        /// updated until UpdateView is called.
        /// </summary>
        public void SetTaskParams(TaskParams taskParams)
        {
            _app = taskParams.Application;
            _taskId = taskParams.TaskId;
            _startFunc = taskParams.StartFunc;
            captionLabel.Text = taskParams.CaptionText;
            descriptionLabel.Text = taskParams.DescriptionText;
        }

        private void startStopBtn_Click(object sender, EventArgs e)
        {
            if (_app == null)
                return;
            
            _app.TaskManager.TryGetTask(_taskId, out var task);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.captionLabel = new DevExpress.XtraEditors.LabelControl();
            this.startStopBtn = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressLabel = new DevExpress.XtraEditors.LabelControl();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Location = new System.Drawing.Point(16, 14);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(63, 13);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "labelControl1";
            // 
            // startStopBtn
            // 
            this.startStopBtn.Location = new System.Drawing.Point(16, 44);
            this.startStopBtn.Name = "startStopBtn";
            this.startStopBtn.Size = new System.Drawing.Size(82, 27);
            this.startStopBtn.TabIndex = 1;
            this.startStopBtn.Text = "simpleButton1";
            this.startStopBtn.Click += new System.EventHandler(this.startStopBtn_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 96);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(442, 19);
            this.progressBar.TabIndex = 2;
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.progressLabel.Location = new System.Drawing.Point(16, 121);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(63, 13);
            this.progressLabel.TabIndex = 3;
            this.progressLabel.Text = "labelControl1";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Location = new System.Drawing.Point(16, 77);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(440, 13);
            this.descriptionLabel.TabIndex = 4;
            this.descriptionLabel.Text = "labelControl1";
            // 
            // BackgroundTaskCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.startStopBtn);
            this.Controls.Add(this.captionLabel);
            this.Name = "BackgroundTaskCtrl";
            this.Size = new System.Drawing.Size(479, 150);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Bundle of settings handed to SetTaskParams.
        /// </summary>
        public class TaskParams
        {
            public Application Application { get; set; }

            public string TaskId { get; set; }

            public string CaptionText { get; set; }

            public string DescriptionText { get; set; }

            public Func<Application, IBackgroundTask> StartFunc { get; set; }
        }
    }
}
