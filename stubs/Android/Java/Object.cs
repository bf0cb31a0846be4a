// Stand-in for Java.Lang.Object (the base of every Android object, with its Java class), Java.Lang.Boolean,
// Java.Lang.Class and Java.Lang.Reflect.Field (Java reflection, answered by .NET reflection on the stand-in
// types), and the Java exceptions the code can meet.
using System;
using System.Reflection;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public Class Class => new Class(GetType());

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Dispose releases nothing in this stub, unlike Java.Lang.Object, which drops its
		/// reference to the Java peer.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public static explicit operator bool(Object value) => ((Boolean)value).BooleanValue();
	}

	public sealed class Boolean : Object
	{
		readonly bool _value;

		public Boolean(bool value)
		{
			_value = value;
		}

		public bool BooleanValue() => _value;
	}

	public sealed class Class : Object
	{
		readonly Type _type;

		internal Class(Type type)
		{
			_type = type;
		}

		public Reflect.Field GetDeclaredField(string name)
		{
			var field = _type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (field == null)
				throw new NoSuchFieldException(name);
			return new Reflect.Field(field);
		}
	}

	public class Exception : System.Exception
	{
		public Exception(string message) : base(message)
		{
		}
	}

	public class NoSuchFieldException : Exception
	{
		public NoSuchFieldException(string message) : base(message)
		{
		}
	}

	public class IllegalArgumentException : Exception
	{
		public IllegalArgumentException(string message) : base(message)
		{
		}
	}

	public class IllegalAccessException : Exception
	{
		public IllegalAccessException(string message) : base(message)
		{
		}
	}
}

namespace Java.Lang.Reflect
{
	public sealed class Field : Object
	{
		readonly FieldInfo _field;

		internal Field(FieldInfo field)
		{
			_field = field;
		}

		public bool Accessible { get; set; }

		public void SetBoolean(Object target, bool value)
		{
			if (!Accessible && !_field.IsPublic)
				throw new IllegalAccessException(_field.Name);
			_field.SetValue(target, value);
		}
	}
}

namespace Java.IO
{
	public class File : Lang.Object
	{
		public File(string path)
		{
			Path = path;
		}

		public File(File parent, string child)
		{
			// Unlike java.io.File, a null parent throws here instead of standing for the child
			// alone, and an absolute child replaces the parent path instead of being appended to
			// it.
			Path = System.IO.Path.Combine(parent.Path, child);
		}

		public string Path { get; }
	}

	public class FileNotFoundException : System.IO.FileNotFoundException
	{
		public FileNotFoundException(string message) : base(message)
		{
		}
	}
}
