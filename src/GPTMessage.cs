using System.Windows.Forms;

namespace ChatGPT
{
    class GPTMessage
    {
        /// <summary>
        /// Shows Text in a modal message box titled Title.
        /// </summary>
        public static void Start(string Title, string Text)
        {
            MessageBox.Show(Text, Title);
        }
    }
}
