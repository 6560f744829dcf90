/*
 * A dialog for editing the config as JSON text. Save passes the box's text to Config.SetData and
 * then saves it, Reset restores and saves Config's reset values and shows them, and Close closes
 * the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;

namespace ChatGPT.Forms
{
    public class ConfigForm : Form
    {
        #region Construct #############################################################################################
        public ConfigForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Events ################################################################################################
        private void Close_Click(object sender, EventArgs e)
        {
            // The Button field named Close hides the inherited Close method inside this class, so
            // the call has to go through base to reach Form.Close.
            base.Close();
        }

        /// <summary>
        /// SetData throws before it replaces Data, so text that is not valid JSON leaves the config
        /// as it was.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            try
            {
                Config.SetData(ConfigText.Text);
                Config.SaveConfig();
            }
            catch (JsonException)
            {
                GPTMessage.Start("ChatGPT", "Конфигурация не является корректным JSON. Изменения не сохранены");
            }
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            // The box is refilled before saving, so a later Save in the same dialog writes the
            // reset values and not the old text.
            Config.ResetConfig();
            ConfigText.Text = Config.ReadResetConfig();
            Config.SaveConfig();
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
        /// <summary>
        /// Docked controls are laid out from the last one added to the first. Close takes the
        /// bottom edge, FirstPanel the top, Save the strip above Close, and ConfigText fills what
        /// remains, y 25 to 360.
        /// </summary>
        private void InitializeComponent()
        {
            FirstPanel = new Panel();
            Reset = new Button();
            ConfigLabel = new Label();
            Close = new Button();
            Save = new Button();
            ConfigText = new RichTextBox();
            FirstPanel.SuspendLayout();
            SuspendLayout();
            // 
            // FirstPanel
            // 
            FirstPanel.BackColor = Color.Black;
            FirstPanel.Controls.Add(Reset);
            FirstPanel.Controls.Add(ConfigLabel);
            FirstPanel.Dock = DockStyle.Top;
            FirstPanel.Location = new Point(0, 0);
            FirstPanel.Name = "FirstPanel";
            FirstPanel.Size = new Size(800, 25);
            FirstPanel.TabIndex = 12;
            // 
            // Reset
            // 
            Reset.BackColor = Color.Black;
            Reset.Dock = DockStyle.Right;
            Reset.FlatAppearance.BorderColor = Color.Black;
            Reset.FlatAppearance.BorderSize = 0;
            Reset.FlatStyle = FlatStyle.Flat;
            Reset.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Reset.ForeColor = Color.White;
            Reset.Location = new Point(698, 0);
            Reset.Name = "Reset";
            Reset.Size = new Size(102, 25);
            Reset.TabIndex = 6;
            Reset.TabStop = false;
            Reset.Text = "Сбросить";
            Reset.UseVisualStyleBackColor = false;
            Reset.Click += Reset_Click;
            // 
            // ConfigLabel
            // 
            ConfigLabel.Dock = DockStyle.Left;
            ConfigLabel.Font = new Font("Consolas", 12F);
            ConfigLabel.ForeColor = Color.White;
            ConfigLabel.Location = new Point(0, 0);
            ConfigLabel.Name = "ConfigLabel";
            ConfigLabel.Size = new Size(199, 25);
            ConfigLabel.TabIndex = 4;
            ConfigLabel.Text = "Конфигурация";
            ConfigLabel.TextAlign = ContentAlignment.MiddleLeft;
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
            Close.TabIndex = 5;
            Close.TabStop = false;
            Close.Text = "Закрыть";
            Close.UseVisualStyleBackColor = false;
            Close.Click += Close_Click;
            // 
            // Save
            // 
            Save.BackColor = Color.FromArgb(52, 53, 65);
            Save.Dock = DockStyle.Bottom;
            Save.FlatAppearance.BorderColor = Color.FromArgb(52, 53, 65);
            Save.FlatAppearance.BorderSize = 0;
            Save.FlatStyle = FlatStyle.Flat;
            Save.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Save.ForeColor = Color.White;
            Save.Location = new Point(0, 360);
            Save.Name = "Save";
            Save.Size = new Size(800, 45);
            Save.TabIndex = 13;
            Save.TabStop = false;
            Save.Text = "Сохранить";
            Save.UseVisualStyleBackColor = false;
            Save.Click += Save_Click;
            // 
            // ConfigText
            // 
            ConfigText.BackColor = Color.FromArgb(68, 70, 84);
            ConfigText.BorderStyle = BorderStyle.None;
            ConfigText.Dock = DockStyle.Fill;
            ConfigText.Font = new Font("Consolas", 12F);
            ConfigText.ForeColor = Color.White;
            ConfigText.Location = new Point(0, 25);
            ConfigText.Name = "ConfigText";
            ConfigText.Size = new Size(800, 335);
            ConfigText.TabIndex = 14;
            ConfigText.Text = "";
            // 
            // ConfigForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(ConfigText);
            Controls.Add(Save);
            Controls.Add(FirstPanel);
            Controls.Add(Close);
            Name = "ConfigForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ChatGPT";
            FirstPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Panel FirstPanel;
        private Button Reset;
        private Label ConfigLabel;
        private Button Close;
        private Button Save;
        /// <summary>
        /// Public so MainForm can fill it with the current config before the form is shown.
        /// </summary>
        public RichTextBox ConfigText;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
