/*
 * Declares two delegate types: one without arguments, one taking an int index.
 */
using System.Windows.Forms;

namespace ChatGPT.WSControls
{
    public delegate void AddedEventHandler();
    public delegate void InsertEventHandler(int index);
}
