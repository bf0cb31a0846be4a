// Stand-in for what Android reads from an installed app's package: its AndroidManifest.xml (package name, version,
// providers) and its compiled resources (Resources/<type>/<name>.xml). The app ships both as embedded resources
// named "AndroidManifest.xml" and "Resources/<type>/<file>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
	internal class AndroidManifest
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		static AndroidManifest s_loaded;

		public Assembly Assembly { get; private set; }

		public XDocument Document { get; private set; }

		public string PackageName { get; private set; }

		public string VersionName { get; private set; }

		public int VersionCode { get; private set; }

		/// <summary>The manifest of the running app: the assembly of the Application that was created, else the
		/// loaded assembly that carries an AndroidManifest.xml.</summary>
		public static AndroidManifest Load()
		{
			var assembly = global::Android.App.Application.Context?.GetType().Assembly;
			if (assembly == null || assembly.GetManifestResourceInfo("AndroidManifest.xml") == null)
				assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceInfo("AndroidManifest.xml") != null);
			if (assembly == null)
				throw new InvalidOperationException("No app with an AndroidManifest.xml is installed.");
			if (s_loaded != null && s_loaded.Assembly == assembly)
				return s_loaded;

			var document = Read(assembly, "AndroidManifest.xml");
			var root = document.Root;
			s_loaded = new AndroidManifest
			{
				Assembly = assembly,
				Document = document,
				PackageName = (string)root.Attribute("package"),
				VersionName = (string)root.Attribute(AndroidNs + "versionName"),
				VersionCode = int.Parse((string)root.Attribute(AndroidNs + "versionCode") ?? "0"),
			};
			return s_loaded;
		}

		/// <summary>The provider declared for an authority, or null.</summary>
		public XElement FindProvider(string authority)
		{
			return Document.Root.Element("application")?.Elements("provider")
				.FirstOrDefault(p => ((string)p.Attribute(AndroidNs + "authorities") ?? "").Split(';').Contains(authority));
		}

		/// <summary>Opens a resource file such as "@xml/file_paths" or ("xml", "file_paths"); null when the app has none.</summary>
		public XDocument OpenResource(string reference)
		{
			var parts = reference.TrimStart('@').Split('/');
			return OpenResource(parts[0], parts[1]);
		}

		public XDocument OpenResource(string type, string name)
		{
			var resource = Assembly.GetManifestResourceNames()
				.FirstOrDefault(n => n.StartsWith("Resources/" + type + "/", StringComparison.Ordinal) && Path.GetFileNameWithoutExtension(n) == name);
			return resource == null ? null : Read(Assembly, resource);
		}

		/// <summary>The &lt;style&gt; elements of the app's Resources/values*/ files.</summary>
		public IEnumerable<XElement> Styles()
		{
			return Assembly.GetManifestResourceNames().Where(n => n.StartsWith("Resources/values", StringComparison.Ordinal))
				.SelectMany(resource => Read(Assembly, resource).Root.Elements("style"));
		}

		static XDocument Read(Assembly assembly, string resource)
		{
			using (var stream = assembly.GetManifestResourceStream(resource))
				return XDocument.Load(stream);
		}

		/// <summary>The name of a resource id from the app's generated Resource class (e.g. Resource.Xml).</summary>
		public string ResourceName(int id, out string type)
		{
			foreach (var nested in Assembly.GetTypes().Where(t => t.DeclaringType != null && t.DeclaringType.Name == "Resource"))
			{
				var field = nested.GetFields(BindingFlags.Public | BindingFlags.Static)
					.FirstOrDefault(f => f.IsLiteral && f.FieldType == typeof(int) && (int)f.GetRawConstantValue() == id);
				if (field != null)
				{
					type = nested.Name.ToLowerInvariant();
					return field.Name;
				}
			}
			type = null;
			return null;
		}
	}
}
