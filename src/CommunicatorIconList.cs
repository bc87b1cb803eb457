using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon
{
	/// <summary>A list of icons</summary>
	public class CommunicatorIconList
	{
		/// <summary>An image list.</summary>
		public static ImageList ImageList;
		/// <summary>User away.</summary>
		public static int Away;
		/// <summary>Do not disturb.</summary>
		public static int DoNotDisturb;
		/// <summary>Busy.</summary>
		public static int Busy;
		/// <summary>Be right back.</summary>
		public static int BeRightBack;
		/// <summary>The user is available.</summary>
		public static int Available;

		/// <summary>Initializes static members of the <see cref="CommunicatorIconList"/> class.</summary>
		static CommunicatorIconList()
		{
			ImageList = new ImageList();
			// Set the size before any icon is added, because every image is stored at 16 by 16.
			ImageList.ImageSize = new Size(16, 16);
			ImageList.ColorDepth = ColorDepth.Depth24Bit;
			ImageList.TransparentColor = Color.Transparent;
			// Any exception while loading surfaces as a TypeInitializationException, and the whole
			// class stays unusable afterwards.
			LoadDefaultIcons();
		}

		/// <summary>Gets an icon.</summary>
		/// <param name="iconName">Name of the icon.</param>
		/// <returns>The manifest resource stream.</returns>
		public static Stream getIcon(string iconName)
		{
			// The name is appended to a fixed embedded-resource prefix, so it must match the file
			// name exactly. A name that does not match returns null rather than a stream.
			return Assembly.GetExecutingAssembly().GetManifestResourceStream("PELDEBEX.Client.Icon.List.Resources." + iconName);
		}

		/// <summary>Gets an icon.</summary>
		/// <param name="index">Zero-based index of the icon.</param>
		/// <returns>The icon.</returns>
		public static Image getIcon(int index)
		{
			// Valid indices run from zero to Count minus one.
			if (index < 0 || index >= CommunicatorIconList.ImageList.Images.Count)
			{
				throw new ApplicationException("Invalid icon index");
			}
			return CommunicatorIconList.ImageList.Images[index];
		}

		/// <summary>Adds an icon to the list.</summary>
		/// <param name="resourceName">Name of the resource.</param>
		/// <returns>The icon's index in the list.</returns>
		private static int AddIcon(string resourceName)
		{
			return CommunicatorIconList.ImageList.Images.Add(new Bitmap(getIcon(resourceName)), Color.Transparent);
		}

		/// <summary>Loads the default icons.</summary>
		private static void LoadDefaultIcons()
		{
			// Each index is the position of the icon in the list, so this order gives Away 0,
			// DoNotDisturb 1, BeRightBack 2, Available 3 and Busy 4. Reordering these calls
			// changes the numbers callers receive.
			Away = AddIcon("Away.ico");
			DoNotDisturb = AddIcon("DoNotDisturb.ico");
			BeRightBack = AddIcon("IdleOrBeRightBack.ico");
			Available = AddIcon("OnlineOrAvailable.ico");
			Busy = AddIcon("Busy.ico");
		}
	}
}
