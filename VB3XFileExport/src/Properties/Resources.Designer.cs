namespace VB3XFileExport.Properties
{
    /// <summary>
    /// Strongly typed access to the bitmaps in Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("VB3XFileExport.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap deviceadd
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("deviceadd", Culture); }
        }

        internal static global::System.Drawing.Bitmap devicedelete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("devicedelete", Culture); }
        }

        internal static global::System.Drawing.Bitmap taskadd
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskadd", Culture); }
        }

        internal static global::System.Drawing.Bitmap taskdelete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskdelete", Culture); }
        }

        internal static global::System.Drawing.Bitmap taskerase
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("taskerase", Culture); }
        }

        internal static global::System.Drawing.Bitmap cog
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cog", Culture); }
        }

        internal static global::System.Drawing.Bitmap about_small
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("about_small", Culture); }
        }

        internal static global::System.Drawing.Bitmap Folder_output
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Folder_output", Culture); }
        }

        internal static global::System.Drawing.Bitmap Folder
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Folder", Culture); }
        }
    }
}
