/*
 * Shows a topmost window filled by a WebBrowser that renders a scrolling marquee built from
 * settings read by key through GhiDocFile.ReadFile2mh. On load the window takes the stored width
 * and height. Update_Board reads the text, speed, colours, font and dimensions, renders them as
 * HTML and resizes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HeadLine3
{
    public class TopBoard : Form
    {
        private IContainer components;
        private WebBrowser webBrowser1;

        public TopBoard()
        {
            InitializeComponent();

        }

        public void Update_Board()
        {


            GhiDocFile ghi_doc = new GhiDocFile();

            string data = ghi_doc.ReadFile2mh("data");

            // Int32.Parse throws on missing or non-integer setting text, so the board keeps its
            // previous content and size.
            int speed = Int32.Parse(ghi_doc.ReadFile2mh("speed"));
            string bg = ghi_doc.ReadFile2mh("background");
            string font = ghi_doc.ReadFile2mh("font");
            int height = Int32.Parse(ghi_doc.ReadFile2mh("height"));
            int width = Int32.Parse(ghi_doc.ReadFile2mh("width"));
            string color = "white";
            int size = Int32.Parse(ghi_doc.ReadFile2mh("size"));


            // bg fills both the page and the div backgrounds, and the text colour is fixed to
            // white.
            string html_str = String.Format("<html><body style=\"background-color: {0};\">" +
                "<div style=\"background-color: {1}; height: {2}px;\">" +
                "<marquee scrollamount=\"{3}\"><h1 style=\"color: {4}; font-family: {5};" +
                " font-size: {6};\">{7}</h1></marquee></div>" +
                "</body></html>", bg, bg, height, speed, color, font, size, data);
            webBrowser1.DocumentText = html_str;
            // These set the outer window size, while the div uses the same height in CSS pixels.
            this.Width = width;
            this.Height = height;
        }

        private void TopBoard_Load(object sender, EventArgs e)
        {

            GhiDocFile ghi_doc = new GhiDocFile();
            int height = Int32.Parse(ghi_doc.ReadFile2mh("height"));
            int width = Int32.Parse(ghi_doc.ReadFile2mh("width"));

            this.Width = width;
            this.Height = height;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TopBoard));
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(1055, 118);
            this.webBrowser1.TabIndex = 0;
            // 
            // TopBoard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1055, 118);
            this.Controls.Add(this.webBrowser1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "TopBoard";
            this.Text = "Giu va keo chuot den vi tri mong muon";
            this.TopMost = true;
            this.Load += new EventHandler(this.TopBoard_Load);
            this.ResumeLayout(false);
        }
    }
}
