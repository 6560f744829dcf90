using System.Drawing;
using System.Windows.Forms;

namespace ChatGPT
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Container = new SplitContainer();
            this.UserText = new RichTextBox();
            this.FirstPanel = new Panel();
            this.TemplatesButton = new Button();
            this.ClearButton = new Button();
            this.ConfigButton = new Button();
            this.UserLabel = new Label();
            this.About = new Button();
            this.Loading = new PictureBox();
            this.BotText = new RichTextBox();
            this.SecondPanel = new Panel();
            this.Copy = new Button();
            this.HistoryButton = new Button();
            this.BotLabel = new Label();
            this.MakeRequest = new Button();
            this.LastTemplate = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Container)).BeginInit();
            this.Container.Panel1.SuspendLayout();
            this.Container.Panel2.SuspendLayout();
            this.Container.SuspendLayout();
            this.FirstPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loading)).BeginInit();
            this.SecondPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Container
            // 
            this.Container.BackColor = Color.DimGray;
            this.Container.Dock = DockStyle.Fill;
            this.Container.Location = new Point(0, 0);
            this.Container.Name = "Container";
            this.Container.Orientation = Orientation.Horizontal;
            this.Container.Panel1.BackColor = Color.Black;
            this.Container.Panel1.Controls.Add(this.UserText);
            this.Container.Panel1.Controls.Add(this.FirstPanel);
            this.Container.Panel1.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Container.Panel1.ForeColor = Color.White;
            this.Container.Panel2.BackColor = Color.Black;
            this.Container.Panel2.Controls.Add(this.Loading);
            this.Container.Panel2.Controls.Add(this.BotText);
            this.Container.Panel2.Controls.Add(this.SecondPanel);
            this.Container.Panel2.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Container.Panel2.ForeColor = Color.White;
            this.Container.Size = new Size(776, 486);
            this.Container.SplitterDistance = 239;
            this.Container.TabIndex = 1;
            // 
            // UserText
            // 
            this.UserText.BackColor = Color.FromArgb(68, 70, 84);
            this.UserText.BorderStyle = BorderStyle.None;
            this.UserText.Dock = DockStyle.Fill;
            this.UserText.ForeColor = Color.White;
            this.UserText.Location = new Point(0, 25);
            this.UserText.Name = "UserText";
            this.UserText.Size = new Size(776, 214);
            this.UserText.TabIndex = 5;
            this.UserText.Text = "";
            // 
            // FirstPanel
            // 
            this.FirstPanel.Controls.Add(this.TemplatesButton);
            this.FirstPanel.Controls.Add(this.LastTemplate);
            this.FirstPanel.Controls.Add(this.ClearButton);
            this.FirstPanel.Controls.Add(this.ConfigButton);
            this.FirstPanel.Controls.Add(this.UserLabel);
            this.FirstPanel.Controls.Add(this.About);
            this.FirstPanel.Dock = DockStyle.Top;
            this.FirstPanel.Location = new Point(0, 0);
            this.FirstPanel.Name = "FirstPanel";
            this.FirstPanel.Size = new Size(776, 25);
            this.FirstPanel.TabIndex = 9;
            // 
            // TemplatesButton
            // 
            this.TemplatesButton.BackColor = Color.Black;
            this.TemplatesButton.Dock = DockStyle.Right;
            this.TemplatesButton.FlatAppearance.BorderColor = Color.Black;
            this.TemplatesButton.FlatAppearance.BorderSize = 0;
            this.TemplatesButton.FlatStyle = FlatStyle.Flat;
            this.TemplatesButton.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.TemplatesButton.ForeColor = Color.White;
            this.TemplatesButton.Location = new Point(262, 0);
            this.TemplatesButton.Name = "TemplatesButton";
            this.TemplatesButton.Size = new Size(93, 25);
            this.TemplatesButton.TabIndex = 9;
            this.TemplatesButton.TabStop = false;
            this.TemplatesButton.Text = "Шаблоны";
            this.TemplatesButton.UseVisualStyleBackColor = false;
            this.TemplatesButton.Click += new System.EventHandler(this.Templates_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.BackColor = Color.Black;
            this.ClearButton.Dock = DockStyle.Right;
            this.ClearButton.FlatAppearance.BorderColor = Color.Black;
            this.ClearButton.FlatAppearance.BorderSize = 0;
            this.ClearButton.FlatStyle = FlatStyle.Flat;
            this.ClearButton.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ClearButton.ForeColor = Color.White;
            this.ClearButton.Location = new Point(476, 0);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new Size(93, 25);
            this.ClearButton.TabIndex = 7;
            this.ClearButton.TabStop = false;
            this.ClearButton.Text = "Очистить";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new System.EventHandler(this.Clear_Click);
            // 
            // ConfigButton
            // 
            this.ConfigButton.BackColor = Color.Black;
            this.ConfigButton.Dock = DockStyle.Right;
            this.ConfigButton.FlatAppearance.BorderColor = Color.Black;
            this.ConfigButton.FlatAppearance.BorderSize = 0;
            this.ConfigButton.FlatStyle = FlatStyle.Flat;
            this.ConfigButton.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ConfigButton.ForeColor = Color.White;
            this.ConfigButton.Location = new Point(569, 0);
            this.ConfigButton.Name = "ConfigButton";
            this.ConfigButton.Size = new Size(72, 25);
            this.ConfigButton.TabIndex = 6;
            this.ConfigButton.TabStop = false;
            this.ConfigButton.Text = "Конфиг";
            this.ConfigButton.UseVisualStyleBackColor = false;
            this.ConfigButton.Click += new System.EventHandler(this.Config_Click);
            // 
            // UserLabel
            // 
            this.UserLabel.Dock = DockStyle.Left;
            this.UserLabel.Location = new Point(0, 0);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new Size(121, 25);
            this.UserLabel.TabIndex = 4;
            this.UserLabel.Text = "Пользователь";
            this.UserLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // About
            // 
            this.About.BackColor = Color.Black;
            this.About.Dock = DockStyle.Right;
            this.About.FlatAppearance.BorderColor = Color.Black;
            this.About.FlatAppearance.BorderSize = 0;
            this.About.FlatStyle = FlatStyle.Flat;
            this.About.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.About.ForeColor = Color.White;
            this.About.Location = new Point(641, 0);
            this.About.Name = "About";
            this.About.Size = new Size(135, 25);
            this.About.TabIndex = 8;
            this.About.TabStop = false;
            this.About.Text = "О приложении";
            this.About.UseVisualStyleBackColor = false;
            this.About.Click += new System.EventHandler(this.About_Click);
            // 
            // Loading
            // 
            this.Loading.BackColor = Color.FromArgb(68, 70, 84);
            this.Loading.Dock = DockStyle.Fill;
            this.Loading.Image = ((Image)(resources.GetObject("Loading.Image")));
            this.Loading.Location = new Point(0, 25);
            this.Loading.Name = "Loading";
            this.Loading.Size = new Size(776, 218);
            this.Loading.SizeMode = PictureBoxSizeMode.Zoom;
            this.Loading.TabIndex = 7;
            this.Loading.TabStop = false;
            this.Loading.Visible = false;
            // 
            // BotText
            // 
            this.BotText.BackColor = Color.FromArgb(68, 70, 84);
            this.BotText.BorderStyle = BorderStyle.None;
            this.BotText.Dock = DockStyle.Fill;
            this.BotText.ForeColor = Color.White;
            this.BotText.Location = new Point(0, 25);
            this.BotText.Name = "BotText";
            this.BotText.ReadOnly = true;
            this.BotText.Size = new Size(776, 218);
            this.BotText.TabIndex = 6;
            this.BotText.Text = "";
            // 
            // SecondPanel
            // 
            this.SecondPanel.Controls.Add(this.Copy);
            this.SecondPanel.Controls.Add(this.HistoryButton);
            this.SecondPanel.Controls.Add(this.BotLabel);
            this.SecondPanel.Dock = DockStyle.Top;
            this.SecondPanel.Location = new Point(0, 0);
            this.SecondPanel.Name = "SecondPanel";
            this.SecondPanel.Size = new Size(776, 25);
            this.SecondPanel.TabIndex = 8;
            // 
            // Copy
            // 
            this.Copy.BackColor = Color.Black;
            this.Copy.Dock = DockStyle.Right;
            this.Copy.FlatAppearance.BorderColor = Color.Black;
            this.Copy.FlatAppearance.BorderSize = 0;
            this.Copy.FlatStyle = FlatStyle.Flat;
            this.Copy.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Copy.ForeColor = Color.White;
            this.Copy.Location = new Point(569, 0);
            this.Copy.Name = "Copy";
            this.Copy.Size = new Size(114, 25);
            this.Copy.TabIndex = 6;
            this.Copy.TabStop = false;
            this.Copy.Text = "Копировать";
            this.Copy.UseVisualStyleBackColor = false;
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // HistoryButton
            // 
            this.HistoryButton.BackColor = Color.Black;
            this.HistoryButton.Dock = DockStyle.Right;
            this.HistoryButton.FlatAppearance.BorderColor = Color.Black;
            this.HistoryButton.FlatAppearance.BorderSize = 0;
            this.HistoryButton.FlatStyle = FlatStyle.Flat;
            this.HistoryButton.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.HistoryButton.ForeColor = Color.White;
            this.HistoryButton.Location = new Point(683, 0);
            this.HistoryButton.Name = "HistoryButton";
            this.HistoryButton.Size = new Size(93, 25);
            this.HistoryButton.TabIndex = 5;
            this.HistoryButton.TabStop = false;
            this.HistoryButton.Text = "История";
            this.HistoryButton.UseVisualStyleBackColor = false;
            this.HistoryButton.Click += new System.EventHandler(this.History_Click);
            // 
            // BotLabel
            // 
            this.BotLabel.Dock = DockStyle.Left;
            this.BotLabel.Location = new Point(0, 0);
            this.BotLabel.Name = "BotLabel";
            this.BotLabel.Size = new Size(79, 25);
            this.BotLabel.TabIndex = 4;
            this.BotLabel.Text = "ChatGPT";
            this.BotLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MakeRequest
            // 
            this.MakeRequest.BackColor = Color.FromArgb(52, 53, 65);
            this.MakeRequest.Dock = DockStyle.Bottom;
            this.MakeRequest.FlatAppearance.BorderColor = Color.FromArgb(52, 53, 65);
            this.MakeRequest.FlatAppearance.BorderSize = 0;
            this.MakeRequest.FlatStyle = FlatStyle.Flat;
            this.MakeRequest.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.MakeRequest.ForeColor = Color.White;
            this.MakeRequest.Location = new Point(0, 486);
            this.MakeRequest.Name = "MakeRequest";
            this.MakeRequest.Size = new Size(776, 45);
            this.MakeRequest.TabIndex = 2;
            this.MakeRequest.TabStop = false;
            this.MakeRequest.Text = "Сделать запрос";
            this.MakeRequest.UseVisualStyleBackColor = false;
            this.MakeRequest.Click += new System.EventHandler(this.MakeRequest_Click);
            // 
            // LastTemplate
            // 
            this.LastTemplate.AccessibleDescription = "";
            this.LastTemplate.BackColor = Color.Black;
            this.LastTemplate.Dock = DockStyle.Right;
            this.LastTemplate.FlatAppearance.BorderColor = Color.Black;
            this.LastTemplate.FlatAppearance.BorderSize = 0;
            this.LastTemplate.FlatStyle = FlatStyle.Flat;
            this.LastTemplate.Font = new Font("Consolas", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.LastTemplate.ForeColor = Color.White;
            this.LastTemplate.Location = new Point(355, 0);
            this.LastTemplate.Name = "LastTemplate";
            this.LastTemplate.Size = new Size(121, 25);
            this.LastTemplate.TabIndex = 10;
            this.LastTemplate.TabStop = false;
            this.LastTemplate.Text = "Посл. Шабл.";
            this.LastTemplate.UseVisualStyleBackColor = false;
            this.LastTemplate.Click += new System.EventHandler(this.LastTemplate_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(776, 531);
            this.Controls.Add(this.Container);
            this.Controls.Add(this.MakeRequest);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ChatGPT";
            this.Container.Panel1.ResumeLayout(false);
            this.Container.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Container)).EndInit();
            this.Container.ResumeLayout(false);
            this.FirstPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Loading)).EndInit();
            this.SecondPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
