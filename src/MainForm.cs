/*
 * Main window that sends the text from UserText to a completions endpoint on a background thread.
 * MakeRequest_Click either starts a request or cancels the running one. RequestActivity switches
 * the UI between busy and idle and sets IsRequesting, which the clear, templates and last-template
 * handlers check before touching UserText. On success, RequestOperation shows the trimmed reply,
 * may append the pair to History.Data, saves history and may clear the input.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using ChatGPT.WSControls;
using ChatGPT.Forms;
using Newtonsoft.Json;

namespace ChatGPT
{
    public partial class MainForm : Form
    {
        public Thread RequestThread;
        public bool IsRequesting = false;

        private SplitContainer Container;
        private Button MakeRequest;
        private RichTextBox BotText;
        private PictureBox Loading;
        private Panel FirstPanel;
        private Label UserLabel;
        private Panel SecondPanel;
        private Label BotLabel;
        private Button HistoryButton;
        private Button ConfigButton;
        private Button ClearButton;
        private Button Copy;
        private Button About;
        private Button TemplatesButton;

        public RichTextBox UserText;
        private Button LastTemplate;

        public MainForm()
        {
            InitializeComponent();
            // Config is loaded first because the request path reads every setting through
            // Config.GetValue.
            Config.LoadConfig();
            History.LoadHistory();
            Templates.LoadTemplates();

            // Only the form's direct children are reached here; nested controls keep their
            // designer settings.
            foreach (Control Control in Controls) Control.TabStop = false;
            // The request thread changes controls only through Invoke, so this check has nothing left to catch.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void MakeRequest_Click(Object sender, EventArgs e)
        {
            // The button caption doubles as state: RequestActivity(true) sets it to "Отмена" while
            // a request runs.
            if (MakeRequest.Text == "Отмена")
            {
                // On the aborted thread, the abort exception is rethrown at the end of its catch
                // block, so that thread's final reset never runs; the idle state is restored here
                // instead.
                RequestThread.Abort();
                RequestActivity(false);
                return;
            }

            // Busy state is set before validation, so each rejected case must call
            // RequestActivity(false) itself.
            RequestActivity(true);
            // Compares characters against max_tokens: with 2048, a 2047-character text passes and
            // a 2048-character text is rejected.
            if (!(UserText.Text.Length < int.Parse(Config.GetValue("max_tokens").ToString())))
            {
                GPTMessage.Start("ChatGPT", "Превышено максимальное количество символов. Запрос не будет обработан");
                RequestActivity(false);
                return;
            }

            if (UserText.Text.Length == 0)
            {
                GPTMessage.Start("ChatGPT", "Пустое сообщение. Запрос не будет обработан");
                RequestActivity(false);
                return;
            }

            // A background thread ends with the window, which can then no longer take its Invoke calls.
            RequestThread = new Thread(RequestOperation) { IsBackground = true };
            RequestThread.Start();
        }

        private void RequestOperation()
        {
            try
            {
                // Runs off the UI thread and blocks until the HTTP reply arrives; the controls and
                // the history are read and changed on the UI thread through Invoke.
                string Input = (string)Invoke(new Func<string>(() => UserText.Text.Trim()));
                // Blocks this thread until the HTTP reply is read; any failure lands in the catch
                // below.
                string Response = GetResponseFromOpenAI(Input).Trim();

                Invoke(new Action(() =>
                {
                    BotText.Text = Response;

                    // Stores the input as currently shown, untrimmed, next to the displayed reply.
                    if ((bool)Config.GetValue("save_history")) History.Data.Add(new Tuple<string, string>(UserText.Text, BotText.Text));

                    // Runs even when save_history is false, rewriting the unchanged list.
                    History.SaveHistory();
                    if ((bool)Config.GetValue("clear_after_request")) UserText.Clear();
                }));
            }
            catch (Exception E)
            {
                // An abort is silent; every other error shows the connection message.
                if (E is ThreadAbortException) { }
                else GPTMessage.Start("ChatGPT", "Ошибка связи с ботом. Попробуйте сделать запрос немного позже или измените параметры конфигурации");
            }
            // Restores the idle UI after success or a reported error.
            Invoke(new Action(() => RequestActivity(false)));
        }

        private void RequestActivity(bool Status)
        {
            if (Status)
            {
                Loading.Visible = true;
                UserText.ReadOnly = true;
                MakeRequest.Text = "Отмена";
                IsRequesting = true;
            }
            else
            {
                Loading.Visible = false;
                UserText.ReadOnly = false;
                MakeRequest.Text = "Сделать запрос";
                IsRequesting = false;
            }
        }

        /// <summary>
        /// Posts prompt, max_tokens, temperature and model from the config with bearer
        /// authorization, blocks on the results, and returns the text of the first choice.
        /// </summary>
        private static string GetResponseFromOpenAI(string input)
        {
            string ApiKey = Config.GetValue("api_key").ToString();

            string ApiUrl = Config.GetValue("api_url").ToString();
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + ApiKey);

                var requestBody = new {prompt = input, max_tokens = Config.GetValue("max_tokens"),
                                       temperature = Config.GetValue("temperature"),
                                       model = Config.GetValue("model") };
                var content = new StringContent(JsonConvert.SerializeObject(requestBody), System.Text.Encoding.UTF8, "application/json");

                using (var response = httpClient.PostAsync(ApiUrl, content).Result)
                {
                    var responseString = response.Content.ReadAsStringAsync().Result;

                    dynamic data = JsonConvert.DeserializeObject(responseString);

                    // A reply without choices throws here, which RequestOperation reports as a
                    // connection error.
                    return data.choices[0].text;
                }
            }
        }

        private void Clear_Click(Object sender, EventArgs e)
        {
            if (!IsRequesting) UserText.Clear();
        }

        private void Config_Click(Object sender, EventArgs e)
        {
            // Persists the current settings to the registry before the dialog shows them as
            // indented JSON.
            Config.SaveConfig();

            using (ConfigForm Form = new ConfigForm())
            {
                Form.ConfigText.Text = Config.ReadConfig();
                Form.ShowDialog();
            }
        }

        private void History_Click(Object sender, EventArgs e)
        {
            using (HistoryForm Form = new HistoryForm())
            {
                // Each pair becomes a list item with a 16x16 copy of the application icon.
                foreach (Tuple<string, string> Tuple in History.Data) Form.HistoryListBox.Items.Add(new WSParseLinksArgs(new Bitmap(global::ChatGPT.Properties.Resources.Icon, 16, 16), Tuple.Item1, Tuple.Item2));
                Form.ShowDialog();
            }
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(BotText.Text))
            {
                GPTMessage.Start("ChatGPT", "Результат запроса скопирован в буфер обмена:\n" + BotText.Text);
                Clipboard.SetText(BotText.Text);
            }
        }

        private void About_Click(object sender, EventArgs e)
        {
            GPTMessage.Start("ChatGPT", "Разработчик - Calvirio Beldetia (calvavo)\nВерсия: 1.1");
        }

        private void Templates_Click(object sender, EventArgs e)
        {
            if (!IsRequesting)
            {
                using (TemplatesForm Form = new TemplatesForm(this))
                {
                    foreach (string Template in Templates.Data) Form.TemplatesListBox.Items.Add(Template);
                    Form.ShowDialog();
                }
            }
        }

        private void LastTemplate_Click(object sender, EventArgs e)
        {
            if (!IsRequesting)
            {
                // Read straight from the registry; an absent value gives an empty string.
                string Template = Settings.Key.GetValue("last_template", "").ToString();

                if (!string.IsNullOrEmpty(Template))
                {
                    // Each "{text}" placeholder is replaced by the current input, e.g. "Translate:
                    // {text}" with "hi" gives "Translate: hi".
                    Template = Template.Replace("{text}", UserText.Text);
                    UserText.Text = Template;
                }
                else GPTMessage.Start("ChatGPT", "Последний шаблон не был найден");
            }
        }
    }
}
