#region

using System;
using System.Collections.Generic;

#endregion

namespace MonoDS
{
	/// <summary>
	/// Stores the current session state and provides an interface to access the underlying document store.
	/// </summary>
	public interface ISession: IDisposable
	{
		/// <summary>
		/// Save all changes to the underlying data store.
		/// </summary>
		void SaveChanges();

		/// <summary>
		/// Store a document in the session to be saved on <see cref="SaveChanges"/> or on disposal of this instance.
		/// </summary>
		/// <param name="document">A document to store.</param>
		void Store<T>(T document);

		/// <summary>
		/// Delete a document in the session to be removed on <see cref="SaveChanges"/> or on disposal of this instance.
		/// </summary>
		/// <param name="documentId">Identifier for the document to delete.</param>
		void Delete<T>(long documentId);

		/// <summary>
		/// Find a document with the specified identifier.
		/// </summary>
		/// <param name="documentId">The identifier of the document.</param>
		/// <returns>Returns an instance of type <typeparamref name="T"/> if found; null otherwise.</returns>
		T Find<T>(long documentId);

		/// <summary>
		/// Query the session state to locate a document, defined in the where clause, that is contained
		/// either in the document store or the session state.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		IEnumerable<T> Query<T>();
	}
}
