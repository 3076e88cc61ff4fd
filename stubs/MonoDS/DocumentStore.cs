// A small working replacement for mono-dynamodb's DocumentStore, which no registry serves. Each document is
// a JSON file named by its Id, in a folder for its type under the store's folder; PSM's /Documents is
// Documents/ under the working folder, so the documents outlast a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace MonoDS
{
	public class DocumentStore : IDisposable
	{
		private readonly string path;

		public DocumentStore(string path)
		{
			this.path = path.TrimStart('/');
		}

		// Gives the document the next Id above 0, in its long Id property, and keeps it.
		public void Store<T>(T document)
		{
			long id = Ids<T>().DefaultIfEmpty(0).Max() + 1;
			typeof(T).GetProperty("Id").SetValue(document, id);
			Write(id, document);
		}

		// Replaces the document that has the same Id; there must be one.
		public void Update<T>(T document)
		{
			long id = (long)typeof(T).GetProperty("Id").GetValue(document);
			if (!File.Exists(FileOf<T>(id)))
			{
				throw new KeyNotFoundException("No " + typeof(T).Name + " with Id " + id + " is stored.");
			}
			Write(id, document);
		}

		public T Find<T>(long id)
		{
			return File.Exists(FileOf<T>(id)) ? JsonSerializer.Deserialize<T>(File.ReadAllText(FileOf<T>(id))) : default(T);
		}

		public IEnumerable<T> All<T>()
		{
			return Ids<T>().OrderBy(id => id).Select(Find<T>).ToList();
		}

		// Every change is written at once: nothing is held open.
		public void Dispose()
		{
		}

		private string FolderOf<T>()
		{
			return Path.Combine(path, typeof(T).Name);
		}

		private string FileOf<T>(long id)
		{
			return Path.Combine(FolderOf<T>(), id + ".json");
		}

		private IEnumerable<long> Ids<T>()
		{
			return Directory.Exists(FolderOf<T>())
				? Directory.GetFiles(FolderOf<T>(), "*.json").Select(file => long.Parse(Path.GetFileNameWithoutExtension(file)))
				: Enumerable.Empty<long>();
		}

		private void Write<T>(long id, T document)
		{
			Directory.CreateDirectory(FolderOf<T>());
			File.WriteAllText(FileOf<T>(id), JsonSerializer.Serialize(document));
		}
	}
}
