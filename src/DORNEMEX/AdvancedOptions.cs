/*
 * A fixed tool window whose one tab holds stereo viewing controls that forward each change
 * straight to a COpenGL view. The quad-buffer box turns stereo drawing on or off, the swap box
 * flips the sign of the eye offset, and the slider sets the offset's size. The group of controls
 * stays disabled until enableStereoOptions is called. recieveOGL must hand over the view before
 * any control fires, since every handler calls through it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OpenGLForm;

namespace DORNEMEX
{
    public class AdvancedOptions : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private COpenGL OpenGL;
        private System.Windows.Forms.GroupBox stereoViewOptions;
        private System.Windows.Forms.CheckBox qBStereoChecked;
        private System.Windows.Forms.CheckBox swapEyesChecked;
        private System.Windows.Forms.Label label1;
        private bool applyCancel;
        private int amountOfComponents;
        private Button close;
        private Label label2;
        private TrackBar trackBar1;
        private double eyeSeperation;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AdvancedOptions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            eyeSeperation = 2.0;
            amountOfComponents = 3;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager componentResourceManager1 = new ComponentResourceManager(typeof(AdvancedOptions));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.stereoViewOptions = new GroupBox();
            this.label2 = new Label();
            this.trackBar1 = new TrackBar();
            this.qBStereoChecked = new CheckBox();
            this.swapEyesChecked = new CheckBox();
            this.label1 = new Label();
            this.close = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.stereoViewOptions.SuspendLayout();
            this.trackBar1.BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Font = new Font("Lucida Sans Unicode",
                9.75F,
                FontStyle.Regular,
                GraphicsUnit.Point,
                ((Byte)(0)));
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(650, 342);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.DimGray;
            this.tabPage1.Controls.Add(this.stereoViewOptions);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(642, 313);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Advanced Graphics Options";
            // 
            // stereoViewOptions
            // 
            this.stereoViewOptions.BackColor = Color.DimGray;
            this.stereoViewOptions.Controls.Add(this.label2);
            this.stereoViewOptions.Controls.Add(this.trackBar1);
            this.stereoViewOptions.Controls.Add(this.qBStereoChecked);
            this.stereoViewOptions.Controls.Add(this.swapEyesChecked);
            this.stereoViewOptions.Controls.Add(this.label1);
            this.stereoViewOptions.Cursor = Cursors.Hand;
            this.stereoViewOptions.Dock = DockStyle.Top;
            this.stereoViewOptions.Enabled = false;
            this.stereoViewOptions.Font = new Font("Lucida Sans Unicode",
                10F);
            this.stereoViewOptions.ForeColor = Color.White;
            this.stereoViewOptions.Location = new Point(3, 3);
            this.stereoViewOptions.Name = "stereoViewOptions";
            this.stereoViewOptions.Size = new Size(636, 168);
            this.stereoViewOptions.TabIndex = 25;
            this.stereoViewOptions.TabStop = false;
            this.stereoViewOptions.Text = "Stereo Viewing Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(177, 91);
            this.label2.Name = "label2";
            this.label2.Size = new Size(126, 17);
            this.label2.TabIndex = 24;
            this.label2.Text = "Eye Seperation: 5";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new Point(13, 111);
            this.trackBar1.Maximum = 200;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new Size(605, 45);
            this.trackBar1.TabIndex = 23;
            this.trackBar1.TabStop = false;
            this.trackBar1.Value = 50;
            this.trackBar1.Scroll += new EventHandler(this.trackBar1_Scroll);
            // 
            // qBStereoChecked
            // 
            this.qBStereoChecked.AutoSize = true;
            this.qBStereoChecked.FlatStyle = FlatStyle.Flat;
            this.qBStereoChecked.ForeColor = Color.White;
            this.qBStereoChecked.Location = new Point(13, 29);
            this.qBStereoChecked.Name = "qBStereoChecked";
            this.qBStereoChecked.Size = new Size(154, 21);
            this.qBStereoChecked.TabIndex = 21;
            this.qBStereoChecked.Text = "Quad Buffer Stereo";
            this.qBStereoChecked.UseVisualStyleBackColor = true;
            this.qBStereoChecked.CheckedChanged += new EventHandler(this.qBStereoChecked_CheckedChanged);
            // 
            // swapEyesChecked
            // 
            this.swapEyesChecked.AutoSize = true;
            this.swapEyesChecked.FlatStyle = FlatStyle.Flat;
            this.swapEyesChecked.ForeColor = Color.White;
            this.swapEyesChecked.Location = new Point(13, 56);
            this.swapEyesChecked.Name = "swapEyesChecked";
            this.swapEyesChecked.Size = new Size(94, 21);
            this.swapEyesChecked.TabIndex = 22;
            this.swapEyesChecked.Text = "Swap Eyes";
            this.swapEyesChecked.UseVisualStyleBackColor = true;
            this.swapEyesChecked.CheckedChanged += new EventHandler(this.swapEyesChecked_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 17);
            this.label1.TabIndex = 0;
            // 
            // close
            // 
            this.close.FlatStyle = FlatStyle.Flat;
            this.close.Font = new Font("Lucida Sans Unicode",
                9.75F,
                FontStyle.Regular,
                GraphicsUnit.Point,
                ((Byte)(0)));
            this.close.ForeColor = Color.White;
            this.close.Location = new Point(4, 348);
            this.close.Name = "close";
            this.close.Size = new Size(230, 27);
            this.close.TabIndex = 26;
            this.close.Text = "Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new EventHandler(this.close_Click);
            // 
            // AdvancedOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DimGray;
            this.ClientSize = new Size(650, 399);
            this.Controls.Add(this.close);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(componentResourceManager1.GetObject("$this.Icon")));
            this.Name = "AdvancedOptions";
            this.ShowInTaskbar = false;
            this.Text = "AdvancedOptions";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.stereoViewOptions.ResumeLayout(false);
            this.stereoViewOptions.PerformLayout();
            this.trackBar1.EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Once this is called the group box, and every control inside it, starts taking input.
        /// </summary>
        public void enableStereoOptions()
        {
            stereoViewOptions.Enabled = true;
        }

        public void recieveOGL(COpenGL nOpenGL)
        {
            OpenGL = nOpenGL;
        }

        private void qBStereoChecked_CheckedChanged(object sender, System.EventArgs e)
        {
            // This is only a request: the view draws both eyes only when its context also reports
            // stereo support.
            OpenGL.set3DMode(this.qBStereoChecked.Checked);
        }

        private void swapEyesChecked_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each change of the check box negates the current separation; the slider sends its
            // value with the box's sign, so the eye order always follows the box.
            OpenGL.toggleEyeSeperation();
        }

        private void trackBar1_Scroll(object sender, System.EventArgs e)
        {
            // Example: the slider at 50 gives 5.0. Its range of 0 to 200 gives 0.0 to 20.0 in
            // steps of 0.1.
            eyeSeperation = trackBar1.Value / 10.0;
            label2.Text = "Eye Seperation: " + eyeSeperation;
            // With Swap Eyes checked the value goes negative, for example -5.0, which puts the
            // left eye on the positive side.
            OpenGL.setEyeSeperation((float)(swapEyesChecked.Checked ? -eyeSeperation : eyeSeperation));
        }

        private void close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
