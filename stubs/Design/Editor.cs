// Stand-in for the third-party HTML editor control Design.Editor: it keeps the
// HTML document and shows its text read-only (Mono's WebBrowser has no engine
// here, so it cannot wrap one).
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Design
{
    public enum FontSize { One = 1, Two, Three, Four, Five, Six, Seven }

    public class Editor : UserControl
    {
        static readonly Regex body = new Regex(@"<body\b[^>]*>(.*)</body\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        readonly TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
        string doc = "";

        public Editor()
        {
            Document = new EditorDocument(box);
            box.GotFocus += (s, e) => OnGotFocus(e);
            Controls.Add(box);
        }

        public EditorDocument Document { get; }
        public bool ReadOnly { get; set; }
        public bool ToolbarState { get; set; }
        public FontSize FontSize { get; set; }
        public Color EditorBackColor { get => box.BackColor; set => box.BackColor = value; }
        public Color EditorForeColor { get => box.ForeColor; set => box.ForeColor = value; }

        public string DocumentText
        {
            get => doc;
            set { doc = value ?? ""; box.Text = BodyText; }
        }

        // Inner HTML of <body>, or the whole document when it has no body tag.
        public string BodyHtml
        {
            get { Group g = body.Match(doc).Groups[1]; return g.Success ? g.Value : doc; }
            set
            {
                Group g = body.Match(doc).Groups[1];
                DocumentText = g.Success ? doc.Substring(0, g.Index) + value + doc.Substring(g.Index + g.Length) : value;
            }
        }

        public string BodyText
        {
            get
            {
                string s = Regex.Replace(BodyHtml, @"\s+", " ").Trim();
                s = Regex.Replace(s, @"<(br\s*/?|/br\s*)>", "\r\n", RegexOptions.IgnoreCase);
                return WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
            }
            set => BodyHtml = WebUtility.HtmlEncode(value ?? "");
        }

        public class EditorDocument
        {
            internal EditorDocument(TextBox box) { Body = new EditorBody(box); }
            public EditorBody Body { get; }
        }

        public class EditorBody
        {
            readonly TextBox box;
            int top;
            internal EditorBody(TextBox box) { this.box = box; }

            // Any positive value scrolls to the end of the text, 0 to its start.
            public int ScrollTop
            {
                get => top;
                set { top = value; box.Select(value > 0 ? box.TextLength : 0, 0); box.ScrollToCaret(); }
            }
        }
    }
}
