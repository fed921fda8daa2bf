// WL procedures called from .NET, the WL object base, the module's start and its load exceptions.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using WLangage.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shares Module1's declared procedures, LiaisonInstance's global lock and the VM access pointer
/// across tests, and some tests end and restart the module, so the assembly attribute above makes
/// all tests run one at a time.
/// </summary>
public unsafe class RuntimeTests
{
	/// <summary>
	/// Both numbers become IntPtr handles for AttachWL; each test declares a procedure under the
	/// same pair with Module1.DeclareDelegateProcedure and expects that lambda to receive the
	/// delegate's calls.
	/// </summary>
	private static WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs NewDelegate(uint nObjet, uint nMethode)
	{
		WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs pclDelegate = new WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs();
		pclDelegate.AttachWL((IntPtr)nObjet, (IntPtr)nMethode);
		return pclDelegate;
	}

	[Fact]
	public void WLProcedureHandlesCreatedEvents()
	{
		string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(sFolder);
		// One slot per file: Interlocked.Increment gives each watcher callback its own index (1 -
		// 1 = 0, then 2 - 1 = 1), since the events can arrive on other threads.
		object[][] tabCall = new object[2][];
		int nCall = 0;
		Module1.DeclareDelegateProcedure(1, 1, tabParam => tabCall[Interlocked.Increment(ref nCall) - 1] = tabParam);
		using (FileSystemWatcher watcher = new FileSystemWatcher(sFolder))
		{
			var pclDelegate = NewDelegate(1, 1);
			pclDelegate.AddHandlerToEvent(watcher, "Created");
			// An event name the watcher does not have must not throw, so the test carries on
			// normally.
			pclDelegate.AddHandlerToEvent(watcher, "NoSuchEvent");
			watcher.EnableRaisingEvents = true;
			File.WriteAllText(Path.Combine(sFolder, "a.txt"), "a");
			File.WriteAllText(Path.Combine(sFolder, "b.txt"), "b");
			// Polls at most 200 times at 50 ms, about ten seconds, and stops as soon as both calls
			// are counted.
			for (int i = 0; i < 200 && Volatile.Read(ref nCall) < 2; i++)
			{
				Thread.Sleep(50);
			}
			Assert.Equal(2, nCall);
			Assert.Same(watcher, tabCall[0][0]);
			// The two events may arrive in either order, so the names are sorted before comparing.
			Assert.Equal(new[] { "a.txt", "b.txt" }, new[] { ((FileSystemEventArgs)tabCall[0][1]).Name, ((FileSystemEventArgs)tabCall[1][1]).Name }.OrderBy(s => s));
		}
		Directory.Delete(sFolder, true);
	}

	[Fact]
	public void DelegateOfTypeNameReachesProcedureAndFailuresReachRaiser()
	{
		object[] tabCall = null;
		Module1.DeclareDelegateProcedure(1, 2, tabParam => tabCall = tabParam);
		FileSystemEventArgs args = new FileSystemEventArgs(WatcherChangeTypes.Created, "/tmp", "x");
		((FileSystemEventHandler)NewDelegate(1, 2).GetDelegate("System.IO.FileSystemEventHandler"))("source", args);
		Assert.Equal(new object[] { "source", args }, tabCall);

		Module1.DeclareDelegateProcedure(1, 3, tabParam => throw new InvalidOperationException("WL says no"));
		FileSystemEventHandler handler = (FileSystemEventHandler)NewDelegate(1, 3).GetDelegate();
		// The procedure's InvalidOperationException reaches the raiser as an exception of exactly
		// type Exception, with the same message.
		Assert.Equal("WL says no", Assert.Throws<Exception>(() => handler("source", args)).Message);
		// After the failure, the global lock must have been released.
		Assert.False(Monitor.IsEntered(LiaisonInstance.m_GlobalLock));
	}

	[Fact]
	public void GlobalProcedureReturnsResultInTypeAsked()
	{
		// Parameters arrive boxed in AddParam order, and Execute converts the result to the type
		// asked: 2 + 40 gives 42 as int.
		Module1.DeclareGlobalProcedure(7, tabParam => (int)tabParam[0] + (int)tabParam[1]);
		GlobalProcedure.Prepare();
		GlobalProcedure.AddParam(2);
		GlobalProcedure.AddParam(40);
		Assert.Equal(42, GlobalProcedure.Execute(7, typeof(int)));

		Module1.DeclareGlobalProcedure(8, tabParam => (string)tabParam[0] + (string)tabParam[1]);
		GlobalProcedure.Prepare();
		GlobalProcedure.AddParam("ab");
		GlobalProcedure.AddParam("cd");
		Assert.Equal("abcd", GlobalProcedure.Execute(8, typeof(string)));

		GlobalProcedure.Prepare();
		// Prepare with no parameters, then an undeclared number (999), raises an Exception naming
		// an unknown WL procedure.
		Assert.Contains("Unknown WL procedure", Assert.Throws<Exception>(() => GlobalProcedure.Execute(999, typeof(int))).Message);
	}

	[Fact]
	public void StaticMethodRunsUntilTheVMEnds()
	{
		// The static method is keyed by three numbers, and its result is read back through
		// pGetReturnedValue: 1.5 * 2 gives 3.0.
		Module1.DeclareStaticMethod(3, 4, 5, tabParam => (double)tabParam[0] * 2);
		LiaisonInstance.PrepareAppel();
		LiaisonInstance.AddParam(1.5);
		LiaisonInstance.AppelMethodeStatique(3, 4, 5, 0);
		Assert.Equal(3.0, LiaisonInstance.pGetReturnedValue(null));
		LiaisonInstance.TermineAppel();

		// After TermVM, calls fail with a "has ended" message, so the finally block restarts the
		// module to give later tests a live VM.
		LiaisonInstance.TermVM();
		try
		{
			LiaisonInstance.PrepareAppel();
			Assert.Contains("has ended", Assert.Throws<Exception>(() => LiaisonInstance.AppelMethodeStatique(3, 4, 5, 0)).Message);
		}
		finally
		{
			Module1.gTermModule();
			Module1.gInitModule();
		}
	}

	[Fact]
	public void WDObjetRaisesWLErrorsAndComparesByType()
	{
		WDClasse pclObjet = new WDClasse();
		// A bare WDClasse raises InvalidOperationException carrying a WL error code for both
		// getInt and ToString.
		Assert.Contains("200019", Assert.Throws<InvalidOperationException>(() => pclObjet.getInt()).Message);
		Assert.Contains("200019", Assert.Throws<InvalidOperationException>(() => pclObjet.ToString()).Message);
		Assert.False(pclObjet.Equals("text"));
		Assert.Equal(37, pclObjet.eGetTypeWL());
		Assert.Null(pclObjet.pclGetClone());
	}

	[Fact]
	public void ModuleStartOpensTheVMOnceAndFreeAccesVMClosesIt()
	{
		// A second gInitModule keeps the same VM access pointer, FreeAccesVM clears it, and the
		// last gInitModule opens it again for later tests.
		CModuleInit.CheckInit();
		CAccesVM* pAccesVM = Module1.gpclAccesVM;
		Assert.True(pAccesVM != null);
		Module1.gInitModule();
		Assert.True(Module1.gpclAccesVM == pAccesVM);
		Module1.FreeAccesVM(null, EventArgs.Empty);
		Assert.True(Module1.gpclAccesVM == null);
		Module1.gInitModule();
		Assert.True(Module1.gpclAccesVM != null);
	}

	[Fact]
	public void ModuleLoadHandlerExceptionKeepsBothExceptions()
	{
		// The handler exception keeps both messages, also in ToString, and NestedException
		// survives a BinaryFormatter round trip.
		var ex = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ThrowExceptionsForSecondFailure(new ArgumentException("primary"), new InvalidOperationException("nested")));
		Assert.Contains("primary", ex.ToString());
		Assert.Contains("nested", ex.ToString());
		using (MemoryStream stream = new MemoryStream())
		{
			new BinaryFormatter().Serialize(stream, ex);
			stream.Position = 0;
			var copy = (CrtImplementationDetails.ModuleLoadExceptionHandlerException)new BinaryFormatter().Deserialize(stream);
			Assert.Equal("nested", copy.NestedException.Message);
		}
		Assert.Equal("failed", Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("failed")).Message);
	}
}
