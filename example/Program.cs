// The host's part: plays the WL VM (declares WL procedures, builds the native objects it hands in) and runs each job once.
using System;
using System.IO;
using System.Text;
using System.Threading;
using WLangage.Runtime;

internal static unsafe class Program
{
	/// <summary>
	/// Runs the scenarios in sequence against one shared VM access: the first Prepare opens it,
	/// each later call sequence starts with Prepare or PrepareAppel, and TermVM comes last because
	/// the call made after it is expected to fail.
	/// </summary>
	private static void Main()
	{
		// module start: the first use of the runtime opens the VM access
		GlobalProcedure.Prepare();
		// gpclAccesVM is the static VM access block that every later GetStackTop call reads, so it
		// has to be set before any parameter is pushed.
		Console.WriteLine("VM access open: " + (Module1.gpclAccesVM != null));

		// a WL procedure handles FileSystemWatcher.Created
		string sFolder = Path.Combine(Path.GetTempPath(), "wl-example-" + Guid.NewGuid().ToString("N"));
		// A GUID in the folder name keeps this watcher apart from files of any other run; the
		// folder and its contents are deleted once the watcher has been disposed.
		Directory.CreateDirectory(sFolder);
		// FileSystemWatcher raises Created on a thread-pool thread, so the counter is raised with
		// Interlocked and read with Volatile.Read on the waiting thread.
		int nCreated = 0;
		// The ids 1 and 2 are the same pair passed to AttachWL below; the procedure gets the
		// event's sender and its FileSystemEventArgs as two parameters and returns null for the
		// void handler.
		Module1.DeclareDelegateProcedure(1, 2, tabParam =>
		{
			Console.WriteLine("WL procedure: " + tabParam[0].GetType().Name + " raised Created for " + ((FileSystemEventArgs)tabParam[1]).Name);
			Interlocked.Increment(ref nCreated);
			return null;
		});
		using (FileSystemWatcher watcher = new FileSystemWatcher(sFolder))
		{
			WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs pclDelegate = new WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs();
			pclDelegate.AttachWL((IntPtr)1, (IntPtr)2);
			// The handler is attached before EnableRaisingEvents is set, so the file written next
			// cannot raise Created before the WL procedure is subscribed.
			pclDelegate.AddHandlerToEvent(watcher, "Created");
			watcher.EnableRaisingEvents = true;
			File.WriteAllText(Path.Combine(sFolder, "a.txt"), "a");
			// Waits at most 100 × 50 ms = 5 s and stops as soon as the counter reaches 1; if no
			// event arrives, the run still goes on.
			for (int i = 0; i < 100 && Volatile.Read(ref nCreated) < 1; i++)
			{
				Thread.Sleep(50);
			}
		}
		Directory.Delete(sFolder, true);

		// .NET calls a WL global procedure
		Module1.DeclareGlobalProcedure(10, tabParam => (int)tabParam[0] + (int)tabParam[1]);
		// A fresh call: the two AddParam values become tabParam[0] and tabParam[1] of the
		// procedure declared with id 10, so it returns 2 + 40 = 42, which is read back as int.
		GlobalProcedure.Prepare();
		GlobalProcedure.AddParam(2);
		GlobalProcedure.AddParam(40);
		Console.WriteLine("global procedure 2 + 40 = " + GlobalProcedure.Execute(10, typeof(int)));

		// .NET calls a WL static method, then ends the VM
		Module1.DeclareStaticMethod(1, 20, 3, tabParam => "Hello " + tabParam[0]);
		// Ids 1, 20 and 3 match DeclareStaticMethod, so tabParam[0] is "WL" and the value read
		// back is "Hello WL"; TermineAppel closes this call before the next one is prepared.
		LiaisonInstance.PrepareAppel();
		LiaisonInstance.AddParam("WL");
		LiaisonInstance.AppelMethodeStatique(1, 20, 3, 0);
		Console.WriteLine("static method: " + LiaisonInstance.pGetReturnedValue(typeof(string)));
		LiaisonInstance.TermineAppel();

		// WL object base
		try
		{
			// getInt on a plain WDClasse is expected to throw; the handler prints the message
			// along with the WL type that a new instance reports.
			new WDClasse().getInt();
		}
		catch (Exception ex)
		{
			Console.WriteLine("WDClasse.getInt: " + ex.Message + " type " + new WDClasse().eGetTypeWL());
		}

		// module-load exceptions
		try
		{
			// Both exceptions are given and one is thrown; the output shows whether the nested
			// exception's text appears in that exception's ToString.
			Module1.ThrowExceptionsForSecondFailure(new Exception("primary"), new Exception("nested"));
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.GetType().Name + " shows nested: " + ex.ToString().Contains("nested"));
		}

		// type mapping
		Console.WriteLine("int -> WL " + Module1.GetTypeNatCustomFromTypeNet(typeof(int), 0) + " -> " + Module1.GetTypeNetFromTypeNatCustom(Module1.GetTypeNatCustomFromTypeNet(typeof(int), 0)));

		// WL loads a .NET assembly
		CXError* pclErreur = Module1.NewError();
		CDotNetLoader* pLoader = Module1.NewDotNetLoader();
		// The assembly that holds the generated delegate class is loaded from its own path, so a
		// loadable file is known to exist.
		string sWL = typeof(WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs).Assembly.Location;
		// fixed pins the string and gives a pointer to its zero-terminated characters for as long
		// as the native call runs.
		fixed (char* pszWL = sWL)
		{
			CDotNetAssembly* pAssembly = (CDotNetAssembly*)Module1.CDotNetLoader_LoadAssemblyFromFile(pLoader, pszWL, pclErreur);
			Console.WriteLine("loaded " + Module1.ToString(Module1.DotNetAssemblyFullName(pAssembly)) + ", runtime " + Module1.ToString(Module1.DotNetAssemblyImageRuntimeVersion(pAssembly)) + ", count " + Module1.DotNetLoaderGetAssemblyCount(pLoader));
		}
		fixed (char* pszMissing = "missing.dll")
		{
			// The result is ignored here: the failure shows only through the message that
			// pclErreur holds.
			Module1.CDotNetLoader_LoadAssemblyFromFile(pLoader, pszMissing, pclErreur);
			Console.WriteLine("missing file: " + Module1.GetErrorMessage(pclErreur));
		}
		Module1.FreeCDotNetLoader(pLoader);

		// WL lists the assemblies of a folder
		CDotNetFinder* pFinder = Module1.NewDotNetFinder();
		fixed (char* pszDir = Path.GetDirectoryName(sWL))
		{
			Module1.InitializeDotNetFinder(pFinder, pszDir);
		}
		for (int i = 0; i < Module1.DotNetFinderGetAssemblyCount(pFinder); i++)
		{
			// Index 0 of DotNetFinderGetAssemblyType is the major version; the tests read indexes
			// 0 to 3 as major, minor, build and revision.
			Console.WriteLine("found " + Module1.ToString(Module1.DotNetFinderGetAssemblyFullName(pFinder, i)) + " major " + Module1.DotNetFinderGetAssemblyType(pFinder, i, 0));
		}
		Module1.DotNetFinderClean(pFinder);

		// WL describes a .NET type
		CDotNetType* pType = Module1.NewDotNetType(typeof(System.Collections.Generic.Dictionary<,>));
		// The describers take the interface that sits 8 bytes into the block NewDotNetType builds,
		// not the block itself; Dictionary<,> should report 2 generic arguments.
		CDotNetType* piType = (CDotNetType*)((nint)pType + 8);
		Console.WriteLine(Module1.ToString(Module1.GetFullName(piType)) + " in " + Module1.ToString(Module1.GetNamespace(piType)) + ": " + Module1.GetGenericArgumentCount(piType) + " generic arguments, " + Module1.GetMethodCount(piType) + " methods");

		// WL creates a StringBuilder and calls its methods
		STOperationDotNet* pstOperation = Module1.NewOperation(pclErreur);
		CDotNetType* pStringBuilder = Module1.NewDotNetType(typeof(StringBuilder));
		// The stack is emptied again, so "ab" is the only level below the top and CreateInstance
		// is told there is 1 parameter.
		LiaisonInstance.PrepareAppel();
		LiaisonInstance.AddParam("ab");
		object sb = Module1.CreateInstance(pStringBuilder, Module1.GetStackTop(Module1.gpclAccesVM), 1, pstOperation);
		LiaisonInstance.PrepareAppel();
		LiaisonInstance.AddParam("cd");
		fixed (char* pszAppend = "Append")
		fixed (char* pszToString = "ToString")
		{
			CSLevel* pclPile = Module1.GetStackTop(Module1.gpclAccesVM);
			// Append is resolved by name and by the single parameter below pclPile, then invoked
			// on sb; this call passes 0 as its last number, where the ToString call passes 1.
			Module1.InvokeStaticMethod(null, pszAppend, null, Module1.GetMethodByName(pStringBuilder, pszAppend, null, pclPile, 1, pstOperation), sb, pclPile, 1, 0, pstOperation);
			LiaisonInstance.PrepareAppel();
			// The top moved after the previous PrepareAppel, so it is read again; ToString
			// resolves with 0 parameters.
			pclPile = Module1.GetStackTop(Module1.gpclAccesVM);
			Module1.InvokeStaticMethod(null, pszToString, null, Module1.GetMethodByName(pStringBuilder, pszToString, null, pclPile, 0, pstOperation), sb, pclPile, 0, 1, pstOperation);
			object oResult = null;
			// The ToString result is read from the level at pclPile, where it has been placed, and
			// should be "abcd".
			Module1.ConvertWLVarToNetObject(&oResult, pclPile, null, null);
			Console.WriteLine("StringBuilder(\"ab\").Append(\"cd\").ToString() = " + oResult + " (exported at the stack top)");
		}

		// operators on .NET objects
		IDotNetInstance* pi1 = Module1.CreateDotNetInstance(TimeSpan.FromHours(1));
		IDotNetInstance* pi2 = Module1.CreateDotNetInstance(TimeSpan.FromHours(2));
		// The sum comes back as a new instance holding 3 hours; the comparison of 1 h with 2 h is
		// negative.
		IDotNetInstance* piSum = Module1.DotNetExecutionNetInstanceOperatorPlus(null, pi1, pi2, pstOperation);
		Console.WriteLine("1h + 2h = " + Module1.GetGcObject((CDotNetInstance*)piSum) + ", compare(1h, 2h) = " + Module1.DotNetExecutionNetInstanceCompare(null, pi1, pi2));

		// exceptions and streams
		CDotNetStream* pStream = Module1.NewDotNetStream(new MemoryStream(new byte[10]));
		// Seeks 4 bytes from the start of a 10-byte stream, so this prints position 4 of 10.
		Module1.DotNetManagerSeek(pStream, 4, IXStream.eSEEK.eSET);
		Console.WriteLine("stream position " + Module1.DotNetStreamGetPosition(pStream) + " of " + Module1.DotNetStreamGetSize(pStream));
		CDotNetException* pException = Module1.NewDotNetException(new Exception("outer", new Exception("inner")));
		// The inner exception comes back wrapped as an instance, whose object is cast back to read
		// "inner".
		Console.WriteLine("inner exception: " + ((Exception)Module1.GetGcObject((CDotNetInstance*)Module1.DotNetExceptionGetExceptionInner(pException))).Message);

		// module exit functions
		Module1._initatexit_app_domain();
		// fixed keeps the three static fields in place while the helper writes the list's new size
		// and bounds through them.
		fixed (uint* pSize = &Module1.__exit_list_size_app_domain)
		fixed (void*** pEnd = &Module1.__onexitend_app_domain)
		fixed (void*** pBegin = &Module1.__onexitbegin_app_domain)
		{
			Module1._atexit_helper(&First, pSize, pEnd, pBegin);
			Module1._atexit_helper(&Second, pSize, pEnd, pBegin);
		}
		// they run when the process exits, through the module's unload handling (ModuleUninitializer)
		CrtImplementationDetails.LanguageSupport support;
		// The language support is initialized before its address is handed to the unload
		// installer.
		Module1._ModuleUnloadDomainInstallThrow(Module1.InitializeLanguageSupport(&support));

		// then the VM ends
		LiaisonInstance.TermVM();
		try
		{
			// The same static method that succeeded above; since TermVM it is expected to throw,
			// and the message is printed.
			LiaisonInstance.AppelMethodeStatique(1, 20, 3, 0);
		}
		catch (Exception ex)
		{
			Console.WriteLine("after TermVM: " + ex.Message);
		}
	}

	private static void First() => Console.WriteLine("exit function registered first runs last");
	private static void Second() => Console.WriteLine("exit function registered last runs first");
}
