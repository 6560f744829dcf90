/*
 * Tests of the rules beneath the jobs. Config falls back to its defaults key by key, and bad
 * stored history loads as empty. Template input is validated, and deletions stay in step with the
 * stored list. A click on the history list selects by position.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ChatGPT.WSControls;
using Xunit;

namespace ChatGPT.Tests
{
    /// <summary>
    /// The rules and error paths the jobs rest on.
    /// </summary>
    public class RuleTests : Ui
    {
        [Fact]
        public void Config_GetValueFallsBackToTheDefaults()
        {
            // Data holds only model, so max_tokens and api_key come from the defaults while model
            // keeps the stored value.
            Config.SetData("{\"model\": \"other\"}");
            Assert.Equal("other", Config.GetValue("model"));
            Assert.Equal(2048, Config.GetValue("max_tokens"));
            Assert.Equal("YOUR-API-KEY", Config.GetValue("api_key"));
        }

        [Fact]
        public void History_MalformedOrNullStoredValueLoadsEmpty()
        {
            foreach (string Stored in new[] { "{broken", "null" })
            {
                // History is stored as UTF-8 bytes here. Both malformed JSON and the literal null
                // must load as an empty list.
                Settings.Key.SetValue("history", Encoding.UTF8.GetBytes(Stored));
                History.LoadHistory();
                Assert.Empty(History.Data);
            }
        }

        [Fact]
        public void Templates_EmptyOrKeylessTemplateIsRefusedAndDeleteKeepsDataMatched()
        {
            Start();
            Click(Main, "TemplatesButton", Dialog =>
            {
                ListBox List = Find<ListBox>(Dialog, "TemplatesListBox");
                TextBox Template = Find<TextBox>(Dialog, "Template");
                // Whitespace-only text is refused as empty, and "no key" is refused for lacking
                // {text}, so only the three numbered templates are added. Delete with nothing
                // selected gives a message; deleting index 1 removes "2 {text}", and the following
                // Use finds no selection.
                foreach (string Text in new[] { "  ", "no key", "1 {text}", "2 {text}", "3 {text}" }) { Template.Text = Text; Click(Dialog, "Add"); }
                Click(Dialog, "Delete");
                List.SelectedIndex = 1;
                Click(Dialog, "Delete");
                Assert.Equal(new[] { "1 {text}", "3 {text}" }, List.Items.Cast<string>());
                Click(Dialog, "Use");
            });
            Assert.Equal(new[] { "Шаблон не может быть пустым", "Шаблон не содержит обязательного ключа {text}", "Шаблон для удаления не выбран", "Шаблон для использования не выбран" }, Messages);
            // Reloading shows the deletion was saved, not only removed from the ListBox.
            Templates.LoadTemplates();
            Assert.Equal(new[] { "1 {text}", "3 {text}" }, Templates.Data);
        }

        [Fact]
        public void LinksListBox_ClickSelectsTheItemUnderThePointer()
        {
            Start();
            History.Data.Add(System.Tuple.Create("q", "a"));
            Click(Main, "HistoryButton", Dialog =>
            {
                WSLinksListBox List = Find<WSLinksListBox>(Dialog, "HistoryListBox");
                // OnMouseDown is protected, so reflection calls it on the list the way a real
                // click would.
                MethodInfo MouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                // At y 5 the point lies in the only item, which starts at Top 0. The test expects
                // y 300 to lie below it, returning the selection to -1.
                MouseDown.Invoke(List, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0) });
                Assert.Equal("a", List.SelectedItem.MessageText);
                MouseDown.Invoke(List, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 300, 0) });
                Assert.Equal(-1, List.SelectedIndex);
            });
        }
    }
}
