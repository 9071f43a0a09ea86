namespace WpfApplication3.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, the class that the Windows Forms designer reads.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("WpfApplication3.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The rules picture, the Help window's background.
        /// </summary>
        internal static global::System.Drawing.Bitmap Capture
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Capture"); }
        }
    }
}
