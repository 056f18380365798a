// Stand-in for ICSharpCode.Core (not served by NuGet): string and image lookup over the
// ResourceManagers that the parts register; the newest registration is asked first.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace ICSharpCode.Core
{
	public class ResourceNotFoundException : Exception
	{
		public ResourceNotFoundException(string resource)
			: base("Resource not found : " + resource)
		{
		}
	}

	public static class ResourceService
	{
		static readonly List<ResourceManager> strings = new List<ResourceManager>();
		static readonly List<ResourceManager> images = new List<ResourceManager>();

		public static void RegisterNeutralStrings(ResourceManager manager)
		{
			lock (strings) strings.Insert(0, manager);
		}

		public static void RegisterNeutralImages(ResourceManager manager)
		{
			lock (images) images.Insert(0, manager);
		}

		/// <summary>
		/// The string of the newest registration holding the key; a key that no registration holds
		/// as written is matched ignoring case (resource files cannot hold two keys that differ only
		/// in case, while the parts ask for both forms).
		/// </summary>
		public static string GetString(string name)
		{
			lock (strings) {
				foreach (ResourceManager manager in strings) {
					string s = manager.GetString(name);
					if (s != null)
						return s;
				}
				foreach (ResourceManager manager in strings) {
					manager.IgnoreCase = true;
					string s = manager.GetString(name);
					manager.IgnoreCase = false;
					if (s != null)
						return s;
				}
			}
			throw new ResourceNotFoundException("string >" + name + "<");
		}

		public static object GetImageResource(string name)
		{
			lock (images) {
				foreach (ResourceManager manager in images) {
					object o = manager.GetObject(name);
					if (o != null)
						return o;
				}
			}
			return null;
		}

		public static Bitmap GetBitmap(string name)
		{
			object o = GetImageResource(name);
			if (o is Bitmap)
				return (Bitmap)o;
			if (o is Icon)
				return ((Icon)o).ToBitmap();
			if (o is Image)
				return new Bitmap((Image)o);
			throw new ResourceNotFoundException("bitmap >" + name + "<");
		}
	}
}
