/*
 * Splits a file name at its last dot into name and extension, keeps a folder path, and compares by
 * all three.
 */
using TorvaZa.Domain.BaseClass;
using System;
using System.Collections.Generic;
using System.Text;

namespace TorvaZa.Infrastructure.DataLogging
{
	public class FileName : ValueObject
	{
		public string Name { get; }
		public string Extension { get; }
		public string Path { get; }

		public string FullName => Extension.Length > 0 ? Name + "." + Extension : Name;
		public string FullPath => Path + @"\" + FullName;

		private FileName() { }

		public FileName(string fullName, string path)
		{
			// "a.b.bcn" gives Name "a.b" and Extension "bcn"; with no dot the extension is empty,
			// and "log." gives Name "log" with an empty extension.
			string[] _parts = fullName.Split('.');
			if (_parts.Length == 1)
			{
				Name = _parts[0];
				Extension = string.Empty;
			}
			else
			{
				StringBuilder _name = new StringBuilder();
				int _count = 0;
				foreach (string part in _parts)
				{
					_count += 1;
					if (_count == _parts.Length)
					{
						Extension = part;
					}
					else
					{
						_name.Append(part);
						if (_count != _parts.Length - 1)
						{
							_name.Append(".");
						}
					}
				}
				Name = _name.ToString();
			}
			Path = path;
		}

		public FileName UpdateName(string newName)
		{
			// An empty extension yields "new.", which parses back to Name "new" with no extension.
			var _newFile = newName + "." + Extension;
			return new FileName(_newFile, Path);
		}

		protected override IEnumerable<object> GetEqualityComponents()
		{
			yield return Name;
			yield return Extension;
			yield return Path;
		}

		public override string ToString() => FullPath;
	}
}
