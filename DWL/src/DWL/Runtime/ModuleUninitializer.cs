using System;
using System.Collections.Generic;

// ReSharper disable InconsistentNaming

namespace CrtImplementationDetails
{
	internal enum Progress
	{
		NotStarted
	}

	// The C++ language support of the module: a GcRootString slot that holds the load failure message.
	internal struct LanguageSupport
	{
		private int m_hMessage;
	}

	internal class ThisModule
	{
	}

	// Runs the module's uninitializers, last added first, when the domain unloads or the process exits.
	internal class ModuleUninitializer
	{
		/// <summary>
		/// The single instance is created with the type, and its constructor subscribes to both
		/// events.
		/// </summary>
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
		private readonly List<EventHandler> m_tabHandler = new List<EventHandler>();

		private ModuleUninitializer()
		{
			// Both events share one handler; the list is cleared on the first run, so the second
			// event runs nothing.
			AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
			AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (m_tabHandler)
			{
				m_tabHandler.Add(handler);
			}
		}

		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			EventHandler[] tabHandler;
			lock (m_tabHandler)
			{
				// Handlers run after the lock is released; one added during the run is kept for a
				// later run, not this one.
				tabHandler = m_tabHandler.ToArray();
				m_tabHandler.Clear();
			}
			for (int i = tabHandler.Length - 1; i >= 0; i--)
			{
				tabHandler[i](source, arguments);
			}
		}
	}
}
