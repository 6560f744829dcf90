using System.Drawing;

namespace ChatGPT.WSControls
{
    /// <summary>
    /// One item of a WSLinksListBox: an icon, a request and the answer to it.
    /// </summary>
    public class WSParseLinksArgs
    {
        public WSParseLinksArgs(Bitmap Icon, string Request, string Answer)
        {
            this.Icon = Icon;
            this.Request = Request;
            MessageText = Answer;
        }

        public Bitmap Icon;
        public string Request;
        public string MessageText;
    }
}
