/*
 * Manages prompt templates that must contain {text}, mirroring each list box change into
 * Templates.Data and persisting it with Templates.SaveTemplates. Add and Delete keep the list box
 * items and Templates.Data in the same order, so a list box index also indexes Data. Use fills the
 * selected template with the main form's user text and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ChatGPT.Forms
{
    public class TemplatesForm : Form
    {
        #region Construct #############################################################################################
        public TemplatesForm(MainForm Main)
        {
            InitializeComponent();
            this.Main = Main;
        }
        #endregion
        #region Variables #############################################################################################
        /// <summary>
        /// Form whose UserText box Use_Click reads and overwrites.
        /// </summary>
        public MainForm Main;
        #endregion

        #region Events ################################################################################################
        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            TemplatesListBox.Items.Clear();
            // Data is replaced with a new empty list rather than cleared in place, then saved.
            Templates.Data = new System.Collections.Generic.List<string>() { };
            Templates.SaveTemplates();
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            if (TemplatesListBox.SelectedIndex >= 0)
            {
                // Data is removed first, while SelectedIndex still points at the chosen row;
                // removing the list box item first would change or clear the selection before Data
                // is touched.
                Templates.Data.RemoveAt(TemplatesListBox.SelectedIndex);
                TemplatesListBox.Items.RemoveAt(TemplatesListBox.SelectedIndex);
                Templates.SaveTemplates();
            }
            else
                GPTMessage.Start("ChatGPT", "Шаблон для удаления не выбран");
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // Emptiness is checked on the trimmed text, but the text stored below keeps its
            // original spaces.
            if (string.IsNullOrEmpty(Template.Text.Trim()))
                GPTMessage.Start("ChatGPT", "Шаблон не может быть пустым");
            else if (!Template.Text.Contains("{text}"))
                GPTMessage.Start("ChatGPT", "Шаблон не содержит обязательного ключа {text}");
            else
            {
                TemplatesListBox.Items.Add(Template.Text);
                Templates.Data.Add(Template.Text);
                Template.Clear();
                Templates.SaveTemplates();
            }
        }

        private void Use_Click(object sender, EventArgs e)
        {
            if (TemplatesListBox.SelectedIndex >= 0)
            {
                string UsedTemplate = TemplatesListBox.SelectedItem.ToString();
                // The raw template, still holding {text}, is saved under last_template before
                // substitution.
                Settings.Key.SetValue("last_template", UsedTemplate);
                // Every {text} is replaced; e.g. "Translate: {text}" with user text "hi" becomes
                // "Translate: hi".
                UsedTemplate = UsedTemplate.Replace("{text}", Main.UserText.Text);
                Main.UserText.Text = UsedTemplate;
                base.Close();
            }
            else
                GPTMessage.Start("ChatGPT", "Шаблон для использования не выбран");
        }

        private void Keys_Click(object sender, EventArgs e)
        {
            GPTMessage.Start("ChatGPT", "{text} - заменяет ключ на пользовательское сообщение");
        }

        #endregion
        #region WinForms Designer #####################################################################################
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            FirstPanel = new Panel();
            Clear = new Button();
            TemplatesLabel = new Label();
            Close = new Button();
            Use = new Button();
            TemplatesListBox = new ListBox();
            Delete = new Button();
            Add = new Button();
            Template = new TextBox();
            Keys = new Button();
            FirstPanel.SuspendLayout();
            SuspendLayout();
            // 
            // FirstPanel
            // 
            FirstPanel.BackColor = Color.Black;
            FirstPanel.Controls.Add(Add);
            FirstPanel.Controls.Add(Delete);
            FirstPanel.Controls.Add(Clear);
            FirstPanel.Controls.Add(TemplatesLabel);
            FirstPanel.Controls.Add(Keys);
            FirstPanel.Dock = DockStyle.Top;
            FirstPanel.Location = new Point(0, 0);
            FirstPanel.Name = "FirstPanel";
            FirstPanel.Size = new Size(800, 25);
            FirstPanel.TabIndex = 13;
            // 
            // Clear
            // 
            Clear.BackColor = Color.Black;
            Clear.Dock = DockStyle.Right;
            Clear.FlatAppearance.BorderColor = Color.Black;
            Clear.FlatAppearance.BorderSize = 0;
            Clear.FlatStyle = FlatStyle.Flat;
            Clear.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Clear.ForeColor = Color.White;
            Clear.Location = new Point(636, 0);
            Clear.Name = "Clear";
            Clear.Size = new Size(96, 25);
            Clear.TabIndex = 6;
            Clear.TabStop = false;
            Clear.Text = "Очистить";
            Clear.UseVisualStyleBackColor = false;
            Clear.Click += Clear_Click;
            // 
            // TemplatesLabel
            // 
            TemplatesLabel.Dock = DockStyle.Left;
            TemplatesLabel.Font = new Font("Consolas", 12F);
            TemplatesLabel.ForeColor = Color.White;
            TemplatesLabel.Location = new Point(0, 0);
            TemplatesLabel.Name = "TemplatesLabel";
            TemplatesLabel.Size = new Size(152, 25);
            TemplatesLabel.TabIndex = 4;
            TemplatesLabel.Text = "Шаблонные фразы";
            TemplatesLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Close
            // 
            Close.BackColor = Color.FromArgb(52, 53, 65);
            Close.Dock = DockStyle.Bottom;
            Close.FlatAppearance.BorderColor = Color.FromArgb(52, 53, 65);
            Close.FlatAppearance.BorderSize = 0;
            Close.FlatStyle = FlatStyle.Flat;
            Close.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Close.ForeColor = Color.White;
            Close.Location = new Point(0, 405);
            Close.Name = "Close";
            Close.Size = new Size(800, 45);
            Close.TabIndex = 14;
            Close.TabStop = false;
            Close.Text = "Закрыть";
            Close.UseVisualStyleBackColor = false;
            Close.Click += Close_Click;
            // 
            // Use
            // 
            Use.BackColor = Color.FromArgb(52, 53, 65);
            Use.Dock = DockStyle.Bottom;
            Use.FlatAppearance.BorderColor = Color.FromArgb(52, 53, 65);
            Use.FlatAppearance.BorderSize = 0;
            Use.FlatStyle = FlatStyle.Flat;
            Use.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Use.ForeColor = Color.White;
            Use.Location = new Point(0, 360);
            Use.Name = "Use";
            Use.Size = new Size(800, 45);
            Use.TabIndex = 15;
            Use.TabStop = false;
            Use.Text = "Использовать";
            Use.UseVisualStyleBackColor = false;
            Use.Click += Use_Click;
            // 
            // TemplatesListBox
            // 
            TemplatesListBox.BackColor = Color.FromArgb(68, 70, 84);
            TemplatesListBox.BorderStyle = BorderStyle.None;
            TemplatesListBox.Dock = DockStyle.Fill;
            TemplatesListBox.Font = new Font("Consolas", 12F);
            TemplatesListBox.ForeColor = Color.White;
            TemplatesListBox.FormattingEnabled = true;
            TemplatesListBox.IntegralHeight = false;
            TemplatesListBox.ItemHeight = 19;
            TemplatesListBox.Location = new Point(0, 44);
            TemplatesListBox.Name = "TemplatesListBox";
            TemplatesListBox.Size = new Size(800, 316);
            TemplatesListBox.TabIndex = 16;
            // 
            // Delete
            // 
            Delete.BackColor = Color.Black;
            Delete.Dock = DockStyle.Right;
            Delete.FlatAppearance.BorderColor = Color.Black;
            Delete.FlatAppearance.BorderSize = 0;
            Delete.FlatStyle = FlatStyle.Flat;
            Delete.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Delete.ForeColor = Color.White;
            Delete.Location = new Point(550, 0);
            Delete.Name = "Delete";
            Delete.Size = new Size(86, 25);
            Delete.TabIndex = 7;
            Delete.TabStop = false;
            Delete.Text = "Удалить";
            Delete.UseVisualStyleBackColor = false;
            Delete.Click += Delete_Click;
            // 
            // Add
            // 
            Add.BackColor = Color.Black;
            Add.Dock = DockStyle.Right;
            Add.FlatAppearance.BorderColor = Color.Black;
            Add.FlatAppearance.BorderSize = 0;
            Add.FlatStyle = FlatStyle.Flat;
            Add.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Add.ForeColor = Color.White;
            Add.Location = new Point(459, 0);
            Add.Name = "Add";
            Add.Size = new Size(91, 25);
            Add.TabIndex = 8;
            Add.TabStop = false;
            Add.Text = "Добавить";
            Add.UseVisualStyleBackColor = false;
            Add.Click += Add_Click;
            // 
            // Template
            // 
            Template.BackColor = Color.FromArgb(52, 53, 65);
            Template.BorderStyle = BorderStyle.None;
            Template.Dock = DockStyle.Top;
            Template.Font = new Font("Consolas", 12F);
            Template.ForeColor = Color.White;
            Template.Location = new Point(0, 25);
            Template.Name = "Template";
            Template.Size = new Size(800, 19);
            Template.TabIndex = 17;
            // 
            // Keys
            // 
            Keys.BackColor = Color.Black;
            Keys.Dock = DockStyle.Right;
            Keys.FlatAppearance.BorderColor = Color.Black;
            Keys.FlatAppearance.BorderSize = 0;
            Keys.FlatStyle = FlatStyle.Flat;
            Keys.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Keys.ForeColor = Color.White;
            Keys.Location = new Point(732, 0);
            Keys.Name = "Keys";
            Keys.Size = new Size(68, 25);
            Keys.TabIndex = 9;
            Keys.TabStop = false;
            Keys.Text = "Ключи";
            Keys.UseVisualStyleBackColor = false;
            Keys.Click += Keys_Click;
            // 
            // TemplatesForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(TemplatesListBox);
            Controls.Add(Use);
            Controls.Add(Close);
            Controls.Add(Template);
            Controls.Add(FirstPanel);
            Name = "TemplatesForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ChatGPT";
            FirstPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private Panel FirstPanel;
        private Button Clear;
        private Label TemplatesLabel;
        private Button Close;
        private Button Use;
        private Button Add;
        private Button Delete;
        private TextBox Template;
        public ListBox TemplatesListBox;
        private Button Keys;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
