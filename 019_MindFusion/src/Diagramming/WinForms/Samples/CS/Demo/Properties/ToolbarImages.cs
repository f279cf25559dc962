/*
 * Gives typed access to fourteen images kept in an embedded resource set: each ImageN property
 * calls Get with its own name, and Get asks one shared ResourceManager, created on first use, for
 * that object and casts it to Image.
 */
namespace MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties
{
	/// <summary>
	/// The toolbar's icons (missing in the first commit), read from ToolbarImages.resx.
	/// </summary>
	internal class ToolbarImages
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The base name must match the embedded resources' full name, or the lookups in
				// Get fail.
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("MindFusion.Diagramming.WinForms.Samples.CS.Demo.Properties.ToolbarImages", typeof(ToolbarImages).Assembly);
				return resourceMan;
			}
		}

		private static System.Drawing.Image Get(string name)
		{
			// GetObject gives null for a name absent from the resources, so the result is a null
			// Image; an entry of another type makes the cast throw.
			return (System.Drawing.Image)ResourceManager.GetObject(name);
		}

		/// <summary>
		/// No image is stored in this class; every read of a property goes through Get and the
		/// resource lookup again.
		/// </summary>
		internal static System.Drawing.Image Image0 { get { return Get("Image0"); } }
		internal static System.Drawing.Image Image1 { get { return Get("Image1"); } }
		internal static System.Drawing.Image Image2 { get { return Get("Image2"); } }
		internal static System.Drawing.Image Image3 { get { return Get("Image3"); } }
		internal static System.Drawing.Image Image4 { get { return Get("Image4"); } }
		internal static System.Drawing.Image Image5 { get { return Get("Image5"); } }
		internal static System.Drawing.Image Image6 { get { return Get("Image6"); } }
		internal static System.Drawing.Image Image7 { get { return Get("Image7"); } }
		internal static System.Drawing.Image Image8 { get { return Get("Image8"); } }
		internal static System.Drawing.Image Image9 { get { return Get("Image9"); } }
		internal static System.Drawing.Image Image10 { get { return Get("Image10"); } }
		internal static System.Drawing.Image Image11 { get { return Get("Image11"); } }
		internal static System.Drawing.Image Image12 { get { return Get("Image12"); } }
		internal static System.Drawing.Image Image13 { get { return Get("Image13"); } }
	}
}
