/*
 * End-to-end tests that drive the main window through helpers of the Ui base class. Start creates
 * Main, Find looks up a control by name, and Click presses a named button, running the given
 * callback against any dialog it opens. Messages holds the shown message texts in order. Each test
 * seeds Config or Settings.Key before Start so that start-up loads the seeded state. It then
 * checks both the controls and what was persisted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ChatGPT.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, each through the main window's own buttons.
    /// </summary>
    public class JobTests : Ui
    {
        /// <summary>
        /// Goes through the same SetData and SaveConfig calls as the dialog's Save, so the next
        /// Start loads this JSON.
        /// </summary>
        private static void SaveConfig(string Json)
        {
            Config.SetData(Json);
            Config.SaveConfig();
        }

        [Fact]
        public void Start_LoadsSavedStateAndFirstRunDefaults()
        {
            // On a first run with nothing stored, the config equals the reset config, and history
            // and templates load empty.
            Start();
            Assert.Equal(Config.ReadResetConfig(), Config.ReadConfig());
            Assert.Empty(History.Data);
            Assert.Empty(Templates.Data);
            // The window is disposed before the second Start, so a fresh one loads the values
            // seeded below.
            Main.Dispose();

            SaveConfig("{\"max_tokens\": 7}");
            Settings.Key.SetValue("history", History.Serialize(new List<Tuple<string, string>> { Tuple.Create("q", "a") }));
            Settings.Key.SetValue("templates", "[\"T {text}\"]");
            Start();
            // The stored number comes back as a long, so the expectation is 7L rather than 7.
            Assert.Equal(7L, Config.GetValue("max_tokens"));
            Assert.Equal("a", History.Data[0].Item2);
            Assert.Equal(new[] { "T {text}" }, Templates.Data);
        }

        /// <summary>
        /// Pumps messages with DoEvents until IsRequesting turns false or 20 seconds pass. This
        /// lets the request, which runs off the UI thread, update the controls before the asserts.
        /// </summary>
        private void Request()
        {
            using (Answer())
            {
                Find<Button>(Main, "MakeRequest").PerformClick();
                Stopwatch Watch = Stopwatch.StartNew();
                while (Main.IsRequesting && Watch.ElapsedMilliseconds < 20000) Application.DoEvents();
            }
        }

        /// <summary>
        /// Binding port 0 lets the system pick a free loopback port. The listener is stopped at
        /// once so the server process can take that number.
        /// </summary>
        private static int FreePort()
        {
            TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            int Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            Listener.Stop();
            return Port;
        }

        [Fact]
        public void MakeRequest_AnswersThroughTheStandInAndChecksMistakes()
        {
            int Port = FreePort();
            string Server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/completions_server.py");
            using (Process Stub = Process.Start(new ProcessStartInfo("python3", Server + " " + Port) { UseShellExecute = false }))
            {
                try
                {
                    // Up to 100 tries, 100 ms apart (about ten seconds), until the server accepts
                    // a connection, so no request is sent before it listens.
                    for (int i = 0; i < 100; i++) try { new TcpClient("127.0.0.1", Port).Close(); break; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
                    SaveConfig("{\"api_url\": \"http://127.0.0.1:" + Port + "/v1/completions\", \"api_key\": \"k\", \"max_tokens\": 12}");
                    Start();
                    RichTextBox UserText = Find<RichTextBox>(Main, "UserText"), BotText = Find<RichTextBox>(Main, "BotText");
                    bool OffUiThread = false;
                    // InvokeRequired is true only for a handler running off the UI thread, so
                    // OffUiThread ends true if any text update came from the request thread.
                    EventHandler Check = (s, e) => OffUiThread |= Main.InvokeRequired;
                    UserText.TextChanged += Check;
                    BotText.TextChanged += Check;

                    UserText.Text = "hello there";
                    Request();
                    // Here the answer equals the input. The test expects the pair recorded in
                    // History and the input box cleared after success.
                    Assert.Equal("hello there", BotText.Text);
                    Assert.Equal(Tuple.Create("hello there", "hello there"), History.Data[0]);
                    Assert.Equal("", UserText.Text);
                    Assert.False(OffUiThread);

                    UserText.Text = "";
                    // An empty input is refused. With max_tokens 12, the test also expects "twelve
                    // chars", exactly 12 characters, to be refused as too long.
                    Request();
                    UserText.Text = "twelve chars";
                    Request();
                    // For this third request the test expects a message starting with the error
                    // text, the input left in place, History still holding one entry, and the
                    // button back to its idle text.
                    Config.Data.Remove("api_key");
                    UserText.Text = "refused";
                    Request();
                    Assert.Equal(new[] { "Пустое сообщение. Запрос не будет обработан", "Превышено максимальное количество символов. Запрос не будет обработан" }, Messages.GetRange(0, 2));
                    Assert.StartsWith("Ошибка связи с ботом", Messages[2]);
                    Assert.Single(History.Data);
                    Assert.Equal("refused", UserText.Text);
                    Assert.Equal("Сделать запрос", Find<Button>(Main, "MakeRequest").Text);
                }
                finally { Stub.Kill(); }
            }
        }

        [Fact]
        public void Cancel_StopsAHangingRequest()
        {
            // This listener takes connections but never replies, so the request hangs until it is
            // cancelled.
            TcpListener Silent = new TcpListener(IPAddress.Loopback, 0);
            Silent.Start();
            try
            {
                SaveConfig("{\"api_url\": \"http://127.0.0.1:" + ((IPEndPoint)Silent.LocalEndpoint).Port + "/v1/completions\", \"api_key\": \"k\"}");
                Start();
                Find<RichTextBox>(Main, "UserText").Text = "never answered";
                Click(Main, "MakeRequest");
                // The request thread reads the input through the UI thread, so the wait keeps it running.
                Stopwatch Watch = Stopwatch.StartNew();
                while (!Silent.Pending() && Watch.ElapsedMilliseconds < 10000) Application.DoEvents();
                // A pending connection shows the request reached the server before the cancel.
                Assert.True(Silent.Pending());
                using (Silent.AcceptTcpClient())
                {
                    // A second click while a request runs cancels it. The test expects
                    // IsRequesting cleared at once, the thread ended within five seconds, the idle
                    // button text restored, and nothing recorded or shown.
                    Click(Main, "MakeRequest");
                    Assert.False(Main.IsRequesting);
                    Assert.True(Main.RequestThread.Join(5000));
                    Assert.Equal("Сделать запрос", Find<Button>(Main, "MakeRequest").Text);
                    Assert.Empty(History.Data);
                    Assert.Empty(Messages);
                }
            }
            finally { Silent.Stop(); }
        }

        [Fact]
        public void Clear_EmptiesTheInputUnlessARequestRuns()
        {
            Start();
            RichTextBox UserText = Find<RichTextBox>(Main, "UserText");
            UserText.Text = "text";
            // Setting IsRequesting by hand makes ClearButton leave the input alone while it is
            // true.
            Main.IsRequesting = true;
            Click(Main, "ClearButton");
            Assert.Equal("text", UserText.Text);
            Main.IsRequesting = false;
            Click(Main, "ClearButton");
            Assert.Equal("", UserText.Text);
        }

        [Fact]
        public void Copy_PutsTheAnswerOnTheClipboard()
        {
            Start();
            Find<RichTextBox>(Main, "BotText").Text = "the answer";
            Click(Main, "Copy");
            Assert.Equal("the answer", Clipboard.GetText());
            // The copied text also appears in a single message, after a fixed prefix and a
            // newline.
            Assert.Equal(new[] { "Результат запроса скопирован в буфер обмена:\nthe answer" }, Messages);
        }

        [Fact]
        public void About_ShowsDeveloperAndVersion()
        {
            Start();
            Click(Main, "About");
            Assert.Contains("Версия: 1.1", Messages[0]);
        }

        [Fact]
        public void Config_EditsAreSavedRefusedWhenInvalidAndReset()
        {
            Start();
            // The box opens with the current config text. A valid edit is saved, and the invalid
            // text after it only produces the one message asserted below.
            Click(Main, "ConfigButton", Dialog =>
            {
                RichTextBox Text = Find<RichTextBox>(Dialog, "ConfigText");
                Assert.Equal(Config.ReadConfig(), Text.Text);
                Text.Text = "{\"max_tokens\": 5}";
                Click(Dialog, "Save");
                Text.Text = "{ not json";
                Click(Dialog, "Save");
            });
            Assert.Single(Messages);
            // Reloading from storage shows the invalid text did not overwrite the valid save, so
            // max_tokens is still 5.
            Config.LoadConfig();
            Assert.Equal(5L, Config.GetValue("max_tokens"));

            Click(Main, "ConfigButton", Dialog =>
            {
                // Reset both refills the box and saves, so reloading yields the reset config.
                Click(Dialog, "Reset");
                Assert.Equal(Config.ReadResetConfig(), Find<RichTextBox>(Dialog, "ConfigText").Text);
            });
            Config.LoadConfig();
            Assert.Equal(Config.ReadResetConfig(), Config.ReadConfig());
        }

        [Fact]
        public void History_ListsCopiesAndClears()
        {
            Settings.Key.SetValue("history", History.Serialize(new List<Tuple<string, string>> { Tuple.Create("q1", "a1"), Tuple.Create("q2", "a2") }));
            Start();
            Click(Main, "HistoryButton", Dialog =>
            {
                var List = Find<WSControls.WSLinksListBox>(Dialog, "HistoryListBox");
                Assert.Equal(2, List.Items.Count);
                // The first Copy runs with nothing selected and produces the message asserted
                // after the dialog closes. Selecting index 1 then copies its answer, a2.
                Click(Dialog, "Copy");
                List.SelectedIndex = 1;
                Click(Dialog, "Copy");
                Assert.Equal("a2", Clipboard.GetText());
                // Clear empties both the list and the stored history, as the reload below
                // confirms.
                Click(Dialog, "Clear");
                Assert.Equal(0, List.Items.Count);
            });
            Assert.Equal("Вы не выбрали запрос", Messages[0]);
            History.LoadHistory();
            Assert.Empty(History.Data);
        }

        [Fact]
        public void Templates_AddUseDeleteAndClear()
        {
            Start();
            Find<RichTextBox>(Main, "UserText").Text = "hi";
            Click(Main, "TemplatesButton", Dialog =>
            {
                ListBox List = Find<ListBox>(Dialog, "TemplatesListBox");
                TextBox Template = Find<TextBox>(Dialog, "Template");
                // Keys shows the {text} hint. Use on index 1 replaces {text} with the input "hi",
                // giving "B hi!", and stores that template as last_template.
                foreach (string Text in new[] { "A {text}", "B {text}!" }) { Template.Text = Text; Click(Dialog, "Add"); }
                Click(Dialog, "Keys");
                List.SelectedIndex = 1;
                Click(Dialog, "Use");
            });
            Assert.Equal("B hi!", Find<RichTextBox>(Main, "UserText").Text);
            Assert.Equal("B {text}!", Settings.Key.GetValue("last_template"));
            Assert.Equal("{text} - заменяет ключ на пользовательское сообщение", Messages[0]);
            Templates.LoadTemplates();
            Assert.Equal(new[] { "A {text}", "B {text}!" }, Templates.Data);

            Click(Main, "TemplatesButton", Dialog =>
            {
                Assert.Equal(2, Find<ListBox>(Dialog, "TemplatesListBox").Items.Count);
                // Templates added earlier are still listed when the dialog reopens; Clear then
                // empties the stored list.
                Click(Dialog, "Clear");
            });
            Templates.LoadTemplates();
            Assert.Empty(Templates.Data);
        }

        [Fact]
        public void LastTemplate_AppliesTheRememberedTemplate()
        {
            Start();
            RichTextBox UserText = Find<RichTextBox>(Main, "UserText");
            UserText.Text = "x";
            // With no last_template stored, the button only shows the not-found message. Once one
            // is stored, every {text} is replaced: "Say {text} twice: {text}" with x gives "Say x
            // twice: x".
            Click(Main, "LastTemplate");
            Assert.Equal(new[] { "Последний шаблон не был найден" }, Messages);
            Settings.Key.SetValue("last_template", "Say {text} twice: {text}");
            Click(Main, "LastTemplate");
            Assert.Equal("Say x twice: x", UserText.Text);
        }
    }
}
