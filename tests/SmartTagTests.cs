/*
 * Checks three features: the resource codes for each kind and path, the face picker's OK result
 * and code, and placeholder insertion at the caret. The last two tests open real forms and click
 * their buttons in code.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BanQF
{
    public class SmartTagTests
    {
        [Fact]
        public void EachKindGivesItsOwnCodeForEachPathInOrder()
        {
            var paths = new[] { "/tmp/a.txt", "/tmp/b.txt" };
            var codes = new[] { enumRes.RFile, enumRes.Picture, enumRes.UnlineFile, enumRes.Dic }
                .Select(kind => UserInfo.Res.CreateMoreResource(paths, kind)).ToList();

            Assert.All(codes, c => Assert.Equal(2, c.Length));
            Assert.All(codes, c => Assert.True(c[0].Contains("a.txt") && c[1].Contains("b.txt")));
            // Four kinds times two paths give eight codes, such as "[RFile:/tmp/a.txt]". All eight
            // being distinct shows that no kind repeats another kind's code.
            Assert.Equal(8, codes.SelectMany(c => c).Distinct().Count());
        }

        [Fact]
        public void ChoosingAFaceGivesOkAndThatFacesCode()
        {
            var messages = new System.Func<FaceForm, Button>[] { f => f.btnSmile, f => f.btnCry }.Select(face =>
            {
                var ff = new FaceForm();
                // The click waits for Shown because ShowDialog blocks until the form closes.
                // Clicking there sets DialogResult, which ends the dialog.
                ff.Shown += (s, e) => face(ff).PerformClick();
                Assert.Equal(DialogResult.OK, ff.ShowDialog());
                return ff.FaceMessage;
            }).ToList();

            Assert.StartsWith("[", messages[0]);
            Assert.NotEqual(messages[0], messages[1]);

            var control = new BaseUserControl { txtBox = new TextBox() };
            FaceForm shown = null;
            // The timer ticks inside the modal loop that the call below is expected to enter,
            // finds the open FaceForm and clicks Smile. The asserts then check the text box holds
            // the smile code and the picker was disposed.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { shown = Application.OpenForms.OfType<FaceForm>().FirstOrDefault(); shown?.btnSmile.PerformClick(); };
            timer.Start();
            control.FaceToolStripMenuItem_Click(null, null);
            timer.Stop();
            Assert.Equal(messages[0], control.txtBox.Text);
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void PlaceholdersGoInAtTheCaretOneAfterAnother()
        {
            var control = new BaseUserControl();
            control.txtBox = new TextBox { Multiline = true, Text = "abcd" };
            control.Controls.Add(control.txtBox);
            control.txtBox.SelectionStart = 2;

            control.NickNameToolStripMenuItem_Click(null, null);
            control.CharToolStripMenuItem_Click(null, null);
            control.NumToolStripMenuItem_Click(null, null);
            control.TimeToolStripMenuItem_Click(null, null);

            var res = AppDisPlay.Instance().Res;
            string codes = res[enumDisPlay.Nickname] + res[enumDisPlay.RChar] + res[enumDisPlay.RNumber] + res[enumDisPlay.RTime];
            Assert.Equal(4, res.Values.Distinct().Count());
            Assert.Equal("ab" + codes + "cd", control.txtBox.Text);
            // With the caret at 2 in "abcd", the four codes go in one after another, and the caret
            // ends just past them, at 2 plus their combined length.
            Assert.Equal(2 + codes.Length, control.txtBox.SelectionStart);
        }
    }
}
