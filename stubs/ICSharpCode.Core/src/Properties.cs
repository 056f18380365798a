// Stand-in for ICSharpCode.Core (not served by NuGet): a string-keyed property bag, written from
// the parts' calls (indexer, Contains, Remove, Get, Get<T>, Set<T>) and stored as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace ICSharpCode.Core
{
	public class Properties
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public string this[string key] {
			get { lock (values) { object o; return values.TryGetValue(key, out o) && o != null ? Convert.ToString(o, CultureInfo.InvariantCulture) : string.Empty; } }
			set { Set(key, value); }
		}

		public ICollection<string> Keys {
			get { lock (values) return new List<string>(values.Keys); }
		}

		public bool Contains(string key)
		{
			lock (values) return values.ContainsKey(key);
		}

		public void Remove(string key)
		{
			lock (values) values.Remove(key);
		}

		public object Get(string key)
		{
			lock (values) { object o; return values.TryGetValue(key, out o) ? o : null; }
		}

		public T Get<T>(string key, T defaultValue)
		{
			object o = Get(key);
			if (o == null)
				return defaultValue;
			if (o is T)
				return (T)o;
			try {
				if (o is string) {
					TypeConverter c = TypeDescriptor.GetConverter(typeof(T));
					return (T)c.ConvertFromInvariantString((string)o);
				}
				return (T)Convert.ChangeType(o, typeof(T), CultureInfo.InvariantCulture);
			} catch (Exception) {
				return defaultValue;
			}
		}

		public void Set<T>(string key, T value)
		{
			lock (values) values[key] = value;
		}

		/// <summary>Writes the bag as &lt;Properties&gt; with one element a key; nested bags nest.</summary>
		public void WriteProperties(XmlWriter writer)
		{
			lock (values) {
				foreach (KeyValuePair<string, object> entry in values) {
					if (entry.Value == null)
						continue;
					Properties child = entry.Value as Properties;
					if (child != null) {
						writer.WriteStartElement("Properties");
						writer.WriteAttributeString("name", entry.Key);
						child.WriteProperties(writer);
						writer.WriteEndElement();
					} else {
						writer.WriteStartElement("Property");
						writer.WriteAttributeString("key", entry.Key);
						writer.WriteAttributeString("value", entry.Value is IFormattable ? ((IFormattable)entry.Value).ToString(null, CultureInfo.InvariantCulture) : entry.Value.ToString());
						writer.WriteEndElement();
					}
				}
			}
		}

		public static Properties ReadProperties(XmlElement element)
		{
			Properties p = new Properties();
			foreach (XmlNode node in element.ChildNodes) {
				XmlElement e = node as XmlElement;
				if (e == null)
					continue;
				if (e.Name == "Properties")
					p.Set(e.GetAttribute("name"), ReadProperties(e));
				else if (e.Name == "Property")
					p.Set(e.GetAttribute("key"), e.GetAttribute("value"));
			}
			return p;
		}

		public void Save(string fileName)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(fileName, settings)) {
				writer.WriteStartElement("Properties");
				WriteProperties(writer);
				writer.WriteEndElement();
			}
		}

		public static Properties Load(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			return ReadProperties(doc.DocumentElement);
		}
	}
}
