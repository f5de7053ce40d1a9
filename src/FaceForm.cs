/*
 * The face picker: each button is one face, shown by its name in place of image art. A click sets
 * FaceMessage to that face's code and closes the picker with OK; closing it otherwise gives Cancel.
 */
using System;
using System.Windows.Forms;

namespace BanQF
{
    internal class FaceForm : Form
    {
        internal FlowLayoutPanel flpFaces;
        internal Button btnSmile;
        internal Button btnLaugh;
        internal Button btnCry;
        internal Button btnAngry;

        internal string FaceMessage { get; set; }

        public FaceForm()
        {
            InitializeComponent();
        }

        private void FaceButton_Click(object sender, EventArgs e)
        {
            // The code is built from the button's caption, so the smile button gives "[Face:微笑]",
            // and changing a caption changes the code it emits.
            this.FaceMessage = "[Face:" + ((Button)sender).Text + "]";
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK, so no
            // Close call is needed.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.flpFaces = new FlowLayoutPanel();
            this.btnSmile = new Button();
            this.btnLaugh = new Button();
            this.btnCry = new Button();
            this.btnAngry = new Button();
            this.flpFaces.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpFaces
            // 
            this.flpFaces.Controls.Add(this.btnSmile);
            this.flpFaces.Controls.Add(this.btnLaugh);
            this.flpFaces.Controls.Add(this.btnCry);
            this.flpFaces.Controls.Add(this.btnAngry);
            this.flpFaces.Dock = DockStyle.Fill;
            // 
            // btnSmile
            // 
            this.btnSmile.Text = "微笑";
            this.btnSmile.Click += new EventHandler(this.FaceButton_Click);
            // 
            // btnLaugh
            // 
            this.btnLaugh.Text = "大笑";
            this.btnLaugh.Click += new EventHandler(this.FaceButton_Click);
            // 
            // btnCry
            // 
            this.btnCry.Text = "哭泣";
            this.btnCry.Click += new EventHandler(this.FaceButton_Click);
            // 
            // btnAngry
            // 
            this.btnAngry.Text = "生气";
            this.btnAngry.Click += new EventHandler(this.FaceButton_Click);
            // 
            // FaceForm
            // 
            this.ClientSize = new System.Drawing.Size(340, 60);
            this.Controls.Add(this.flpFaces);
            this.Name = "FaceForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "表情";
            this.flpFaces.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
