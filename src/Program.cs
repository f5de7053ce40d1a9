/*
 * Builds the main window: a BaseUserControl fills the form and holds a multiline text box, and a
 * menu offers one insert item per smart tag, each wired to the matching click handler on that
 * control. Application.Run then runs the message loop until the form closes.
 */
using System;
using System.Windows.Forms;

namespace BanQF
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "BanQF" };
            var control = new BaseUserControl { Dock = DockStyle.Fill };
            control.txtBox = new TextBox { Multiline = true, Dock = DockStyle.Fill };
            // txtBox is set from outside the control and also added to its Controls so that it is
            // shown; the tests check that the handlers write into this field.
            control.Controls.Add(control.txtBox);
            var menu = new MenuStrip { Name = "标签栏" };
            var insert = new ToolStripMenuItem("插入智能标签");
            insert.DropDownItems.Add("文本文件", null, control.TxtToolStripMenuItem_Click);
            insert.DropDownItems.Add("图片", null, control.ImgToolStripMenuItem_Click);
            insert.DropDownItems.Add("表情", null, control.FaceToolStripMenuItem_Click);
            insert.DropDownItems.Add("离线文件", null, control.OutLineToolStripMenuItem_Click);
            insert.DropDownItems.Add("目录", null, control.DicToolStripMenuItem_Click);
            insert.DropDownItems.Add("昵称", null, control.NickNameToolStripMenuItem_Click);
            insert.DropDownItems.Add("随机字符", null, control.CharToolStripMenuItem_Click);
            insert.DropDownItems.Add("随机数字", null, control.NumToolStripMenuItem_Click);
            insert.DropDownItems.Add("时间", null, control.TimeToolStripMenuItem_Click);
            menu.Items.Add(insert);
            form.Controls.Add(control);
            // The fill control is added before the menu. The strip, which docks to the top by
            // default, then claims its edge first, and the text area does not sit under it.
            form.Controls.Add(menu);
            form.MainMenuStrip = menu;
            Application.Run(form);
        }
    }
}
