/*
 * Every menu handler obtains a code string and splices it into txtBox at the caret. The code comes
 * from UserInfo.Res.CreateMoreResource for chosen files, images, offline files or a folder, from
 * FaceForm's FaceMessage, or from AppDisPlay's display resources. The splice always runs the same
 * steps: remember SelectionStart, rebuild Text with Insert, move the caret past the inserted code,
 * then refocus the box. txtBox must refer to a text box before any handler runs, since every
 * handler dereferences it. The three dialogs are created once in InitializeComponent and reused on
 * every click.
 */
using System;
using System.Windows.Forms;

namespace BanQF
{
    internal class BaseUserControl : UserControl
    {
        /// <summary>
        /// Shared by the text-file and offline-file handlers; Multiselect is on, so FileNames can
        /// hold several paths, and each path yields its own code.
        /// </summary>
        internal OpenFileDialog openMoreFileDialog;
        internal OpenFileDialog openMoreImgDialog;
        internal FolderBrowserDialog folderBrowserDialog;

        internal string oneModifyText { get; set; }

        /// <summary>
        /// Virtual so a derived panel can point all the handlers at its own text box.
        /// </summary>
        internal virtual TextBox txtBox { get; set; }

        public BaseUserControl()
        {
            InitializeComponent();
        }

        #region =====标签栏事件==========

        #region =====插入智能标签=======

        /// <summary>
        /// Each insert has its own try, so one failing insert is skipped and the remaining codes
        /// still go in; errors from the dialog or CreateMoreResource are not caught here.
        /// </summary>
        internal virtual void TxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openMoreFileDialog.ShowDialog() == DialogResult.OK)
            {
                var file = openMoreFileDialog.FileNames;
                foreach (string strCode in UserInfo.Res.CreateMoreResource(file, enumRes.RFile))
                {
                    try
                    {
                        int SelectionStart = txtBox.SelectionStart;
                        txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
                        // The caret is set after Text is replaced, because assigning Text resets
                        // the selection. For example, with "abcd", caret 2 and code "[x]", the
                        // text becomes "ab[x]cd" and the caret moves to 2 + 3 = 5, so the next
                        // insert follows it.
                        txtBox.SelectionStart = SelectionStart + strCode.Length;
                        txtBox.Focus();
                    }
                    catch { }
                }
            }
        }

        internal void ImgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openMoreImgDialog.ShowDialog() == DialogResult.OK)
            {
                string[] file = openMoreImgDialog.FileNames;
                // Here the try wraps the whole loop, so the first failing insert stops all
                // remaining images, unlike the text-file handler.
                try
                {
                    foreach (string strCode in UserInfo.Res.CreateMoreResource(file, enumRes.Picture))
                    {
                        int SelectionStart = txtBox.SelectionStart;
                        txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
                        txtBox.SelectionStart = SelectionStart + strCode.Length;
                        txtBox.Focus();
                    }
                }
                catch { }
            }
        }

        internal void FaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (FaceForm ff = new FaceForm())
                {
                    // The picker is owned by the form hosting this control and is shown modally; its
                    // code is inserted only when it closes with OK.
                    ff.Owner = this.FindForm();
                    ff.ShowDialog();
                    if (ff.DialogResult == DialogResult.OK)
                    {
                        string strCode = ff.FaceMessage;
                        int SelectionStart = txtBox.SelectionStart;
                        txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
                        txtBox.SelectionStart = SelectionStart + strCode.Length;
                        txtBox.Focus();
                    }
                }
            }
            catch { }
            finally
            {
                // Runs whether the dialog succeeds, is cancelled or throws, so the control is
                // always left enabled.
                this.Enabled = true;
            }
        }

        internal void OutLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openMoreFileDialog.ShowDialog() == DialogResult.OK)
            {
                var file = openMoreFileDialog.FileNames;
                // Uses the same dialog and filter as text files, but the codes are built as
                // UnlineFile.
                foreach (string strCode in UserInfo.Res.CreateMoreResource(file, enumRes.UnlineFile))
                {
                    try
                    {
                        int SelectionStart = txtBox.SelectionStart;
                        txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
                        txtBox.SelectionStart = SelectionStart + strCode.Length;
                        txtBox.Focus();
                    }
                    catch { }
                }
            }
        }

        internal void DicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The one chosen path is wrapped in an array because CreateMoreResource takes a
                // list of paths; only the first returned code is inserted, and nothing here
                // catches a failure.
                var fullurl = new[] { folderBrowserDialog.SelectedPath };
                var dirs = UserInfo.Res.CreateMoreResource(fullurl, enumRes.Dic);
                var strCode = dirs[0];
                int SelectionStart = txtBox.SelectionStart;
                txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
                txtBox.SelectionStart = SelectionStart + strCode.Length;
                txtBox.Focus();
            }
        }

        internal void NickNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The nickname placeholder is looked up on the shared AppDisPlay instance, not chosen
            // in a dialog; the character, number and time handlers below do the same with their
            // own keys.
            string strCode = AppDisPlay.Instance().Res[enumDisPlay.Nickname];
            int SelectionStart = txtBox.SelectionStart;
            txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
            txtBox.SelectionStart = SelectionStart + strCode.Length;
            txtBox.Focus();
        }

        internal void CharToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strCode = AppDisPlay.Instance().Res[enumDisPlay.RChar];
            int SelectionStart = txtBox.SelectionStart;
            txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
            txtBox.SelectionStart = SelectionStart + strCode.Length;
            txtBox.Focus();
        }

        internal void NumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strCode = AppDisPlay.Instance().Res[enumDisPlay.RNumber];
            int SelectionStart = txtBox.SelectionStart;
            txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
            txtBox.SelectionStart = SelectionStart + strCode.Length;
            txtBox.Focus();
        }

        internal void TimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strCode = AppDisPlay.Instance().Res[enumDisPlay.RTime];
            int SelectionStart = txtBox.SelectionStart;
            txtBox.Text = txtBox.Text.Insert(SelectionStart, strCode);
            txtBox.SelectionStart = SelectionStart + strCode.Length;
            txtBox.Focus();
        }
        #endregion
        #endregion

        /// <summary>
        /// The file dialog offers text files or all files, the image dialog allows five image
        /// extensions, and the folder dialog hides its new-folder button.
        /// </summary>
        private void InitializeComponent()
        {
            this.openMoreFileDialog = new OpenFileDialog();
            this.openMoreImgDialog = new OpenFileDialog();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // openMoreFileDialog
            // 
            this.openMoreFileDialog.Filter = "文本文件|*.txt|所有文件|*.*";
            this.openMoreFileDialog.Multiselect = true;
            // 
            // openMoreImgDialog
            // 
            this.openMoreImgDialog.Filter = "JPG图像(*.jpg)|*.jpg|JPEG图像(*.jpeg)|*.jpeg|BMP图像(*.bmp)|*.bmp|GIF图像(*.gif)|*.gif|PNG图像(*.png)|*.png";
            this.openMoreImgDialog.Multiselect = true;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            this.folderBrowserDialog.Tag = "选择插入数据";
            // 
            // BaseUserControl
            // 
            this.Name = "BaseUserControl";
            this.ResumeLayout(false);
        }
    }
}
