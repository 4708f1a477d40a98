/*
 * Shows modal boxes captioned with Core's short program title: an OK box for errors, one for
 * information, and a Yes/No warning whose answer is returned.
 */
using System.Windows.Forms;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 消息框，标题为程序的短标题
    /// </summary>
    static class Messager {
        public static void Error(string text) {
            MessageBox.Show(text, Core.Instance.ProgramTitleShort, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Information(string text) {
            MessageBox.Show(text, Core.Instance.ProgramTitleShort, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 是/否提问
        /// </summary>
        public static DialogResult Warning(string text) {
            // The result is DialogResult.Yes or DialogResult.No, which callers compare against.
            return MessageBox.Show(text, Core.Instance.ProgramTitleShort, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
