namespace ChatGPT.Properties
{
    /// <summary>
    /// Typed access to the images in Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager Manager = new global::System.Resources.ResourceManager("ChatGPT.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Drawing.Bitmap Icon
        {
            get { return (global::System.Drawing.Bitmap)Manager.GetObject("Icon"); }
        }
    }
}
