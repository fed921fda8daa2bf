// What the WL VM does with .NET through Module1: types, assemblies, members, instances, operators, exceptions, streams, exit lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using WLangage.Runtime;
using Xunit;

/// <summary>
/// Each test builds native blocks with the helper constructors and drives Module1 the way the VM
/// does: it pushes parameters, makes the call, then reads the result from the stack. The VM stack
/// is static, so every call sequence begins with PrepareAppel.
/// </summary>
public unsafe class DotNetTests
{
	/// <summary>
	/// xUnit creates a new class instance for each test, so each test gets its own error object and
	/// operation.
	/// </summary>
	private readonly CXError* m_pclErreur = Module1.NewError();
	/// <summary>
	/// It is set in the constructor because a field initializer cannot read m_pclErreur.
	/// </summary>
	private readonly STOperationDotNet* m_pstOperation;

	public DotNetTests()
	{
		m_pstOperation = Module1.NewOperation(m_pclErreur);
		LiaisonInstance.PrepareAppel();
	}

	// pushes the values on the VM stack as the VM does and returns its top
	private static CSLevel* Push(params object[] tabValue)
	{
		LiaisonInstance.PrepareAppel();
		foreach (object oValue in tabValue)
		{
			LiaisonInstance.AddParam(oValue);
		}
		// The returned top lies just past the last pushed value; levels are 32 bytes apart, so
		// value i of n sits at top − (n − i) × 32.
		return Module1.GetStackTop(Module1.gpclAccesVM);
	}

	private static object Read(CSLevel* pclNiveau, Type pType)
	{
		object oValue = null;
		// A null pType lets the conversion pick the .NET type; the assert makes any failed
		// conversion stop the test.
		Assert.Equal(1, Module1.ConvertWLVarToNetObject(&oValue, pclNiveau, pType, null));
		return oValue;
	}

	private object Invoke(CDotNetType* pType, object oObjet, string sMethode, params object[] tabParam)
	{
		CSLevel* pclPile = Push(tabParam);
		fixed (char* pszMethode = sMethode)
		{
			MethodInfo method = Module1.GetMethodByName(pType, pszMethode, null, pclPile, tabParam.Length, m_pstOperation);
			Assert.NotNull(method);
			// The method name is passed as all three text arguments that make up the error prefix,
			// and 1 asks for the result to be placed at pclPile, where Read picks it up.
			Assert.Equal(1, Module1.InvokeStaticMethod(pszMethode, pszMethode, pszMethode, method, oObjet, pclPile, tabParam.Length, 1, m_pstOperation));
		}
		return Read(pclPile, null);
	}

	[Fact]
	public void TypesMapBothWaysAndValuesCrossIntact()
	{
		foreach (Type type in new[] { typeof(int), typeof(double), typeof(bool), typeof(DateTime), typeof(string) })
		{
			// Each type must survive the trip to a WL type and back unchanged.
			Assert.Equal(type, Module1.GetTypeNetFromTypeNatCustom(Module1.GetTypeNatCustomFromTypeNet(type, 0)));
		}
		Assert.Equal(4130, Module1.GetTypeNatCustomFromTypeNet(typeof(int[]), 0));
		DateTime dt = new DateTime(2026, 12, 10, 14, 8, 0);
		// Covers scalars, a decimal, a one- and a two-dimensional array, a .NET instance
		// (TimeSpan) and null, which are all pushed in one call.
		object[] tabValue = { 42, 2.5, true, dt, "texte", 12.34m, new[] { 1, 2, 3 }, new[,] { { "a", "b" }, { "c", "d" } }, TimeSpan.FromHours(1), null };
		CSLevel* pclPile = Push(tabValue);
		for (int i = 0; i < tabValue.Length; i++)
		{
			// For i = 0 the level is 10 × 32 = 320 bytes below the top and holds 42.
			Assert.Equal(tabValue[i], Read((CSLevel*)((nint)pclPile - (tabValue.Length - i) * 32), null));
		}
		// The same level read with typeof(long) yields 42L, so an asked-for type overrides the
		// level's own type.
		Assert.Equal(42L, Read((CSLevel*)((nint)pclPile - tabValue.Length * 32), typeof(long)));
		// 10 − 4 = 6 levels below the top is index 4, "texte", which cannot become int: the result
		// is 0 and the operation's error gets a message.
		Assert.Equal(0, Module1.ConvertWLVarToNetObject(null, (CSLevel*)((nint)pclPile - (tabValue.Length - 4) * 32), typeof(int), m_pstOperation));
		Assert.NotEqual("", Module1.GetErrorMessage(m_pclErreur));
		// an array one of whose elements does not convert fails as a whole
		object oArray = null;
		// 10 − 7 = 3 levels below the top is index 7, the 2×2 string array, asked for as int[,].
		Assert.Equal(0, Module1.ConvertWLVarToNetObject(&oArray, (CSLevel*)((nint)pclPile - (tabValue.Length - 7) * 32), typeof(int[,]), m_pstOperation));
	}

	[Fact]
	public void LoaderLoadsAssemblyAndReportsMissingFile()
	{
		CDotNetLoader* pLoader = Module1.NewDotNetLoader();
		Assembly wl = typeof(WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs).Assembly;
		fixed (char* pszFile = wl.Location)
		fixed (char* pszType = "WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs")
		fixed (char* pszOther = "WL.NoSuchType")
		fixed (char* pszMissing = "/nowhere/missing.dll")
		fixed (char* pszEmpty = "")
		{
			// All three loading functions add to the loader's list, which is why the count is 3
			// below.
			foreach (IDotNetAssembly* piAssembly in new[] { Module1.CDotNetLoader_LoadAssemblyFromFile(pLoader, pszFile, m_pclErreur), Module1.CDotNetLoader_LoadAssemblyInfoFromFile(pLoader, pszFile, m_pclErreur), Module1.CDotNetLoader_LoadAssemblyBaseFromFile(pLoader, pszFile, m_pclErreur) })
			{
				CDotNetAssembly* pAssembly = (CDotNetAssembly*)piAssembly;
				Assert.Equal(wl.FullName, Module1.ToString(Module1.DotNetAssemblyFullName(pAssembly)));
				Assert.Equal(wl.Location, Module1.ToString(Module1.DotNetAssemblyCodeBase(pAssembly)));
				Assert.Equal(wl.ImageRuntimeVersion, Module1.ToString(Module1.DotNetAssemblyImageRuntimeVersion(pAssembly)));
			}
			Assert.Equal(3, Module1.DotNetLoaderGetAssemblyCount(pLoader));
			CDotNetAssembly* pLoaded = (CDotNetAssembly*)Module1.DotNetLoaderGetAssembly(pLoader, 0);
			// 1 when the named type is found in the assembly, 0 for a name it does not hold.
			Assert.Equal(1, Module1.DotNetAssemblyCheckClass(pLoaded, pszType));
			Assert.Equal(0, Module1.DotNetAssemblyCheckClass(pLoaded, pszOther));
			Assert.Equal(wl.Location, Module1.ToString(Module1.DotNetLoaderGetAssemblyCodeBase((CDotNetAssembly*)Module1.DotNetLoaderGetAssembly(pLoader, 0))));
			// A missing path and an empty path both give null and leave a message in the error.
			Assert.True(Module1.CDotNetLoader_LoadAssemblyFromFile(pLoader, pszMissing, m_pclErreur) == null);
			Assert.NotEqual("", Module1.GetErrorMessage(m_pclErreur));
			Assert.True(Module1.CDotNetLoader_LoadAssemblyFromFile(pLoader, pszEmpty, m_pclErreur) == null);
			Assert.NotEqual("", Module1.GetErrorMessage(m_pclErreur));
		}
		Module1.FreeCDotNetLoader(pLoader);
		Assert.Equal(0, Module1.DotNetLoaderGetAssemblyCount(pLoader));
	}

	[Fact]
	public void FinderListsTheAssembliesOfAFolder()
	{
		string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(sFolder);
		Assembly[] tabAssembly = { typeof(Module1).Assembly, typeof(WL.CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs).Assembly };
		foreach (Assembly assembly in tabAssembly)
		{
			File.Copy(assembly.Location, Path.Combine(sFolder, Path.GetFileName(assembly.Location)));
		}
		// A file named .dll that is not an assembly; the count of 2 shows that the finder leaves
		// it out.
		File.WriteAllText(Path.Combine(sFolder, "notes.dll"), "not an assembly");
		CDotNetFinder* pFinder = Module1.NewDotNetFinder();
		fixed (char* pszDir = sFolder)
		{
			Module1.InitializeDotNetFinder(pFinder, pszDir);
		}
		Assert.Equal(2, Module1.DotNetFinderGetAssemblyCount(pFinder));
		List<string> tabFullName = new List<string>();
		for (int i = 0; i < 2; i++)
		{
			tabFullName.Add(Module1.ToString(Module1.DotNetFinderGetAssemblyFullName(pFinder, i)));
			Version version = AssemblyName.GetAssemblyName(Module1.ToString(Module1.DotNetFinderGetAssemblyCodeBase(pFinder, i))).Version;
			// Versions are read again by AssemblyName.GetAssemblyName from the path the finder
			// reports, then compared with indexes 0 to 3.
			Assert.Equal(new[] { version.Major, version.Minor, version.Build, version.Revision }, new[] { 0, 1, 2, 3 }.Select(n => Module1.DotNetFinderGetAssemblyType(pFinder, i, n)));
		}
		// Both lists are sorted first, since the test does not fix the order in which the finder
		// reports assemblies.
		Assert.Equal(tabAssembly.Select(assembly => assembly.FullName).OrderBy(s => s), tabFullName.OrderBy(s => s));
		Module1.DotNetFinderClean(pFinder);
		// After DotNetFinderClean the count reads 0.
		Assert.Equal(0, Module1.DotNetFinderGetAssemblyCount(pFinder));
		Directory.Delete(sFolder, true);
	}

	[Fact]
	public void TypeAndMembersAreDescribedAsReflectionSeesThem()
	{
		Type type = typeof(Dictionary<,>);
		// NonPublic and FlattenHierarchy are included so that Reflection's counts match what the
		// describers are expected to report.
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
		CDotNetType* pType = Module1.NewDotNetType(type);
		CDotNetType* piType = (CDotNetType*)((nint)pType + 8);
		Assert.Equal(type.FullName, Module1.ToString(Module1.GetFullName(piType)));
		Assert.Equal(type.Namespace, Module1.ToString(Module1.GetNamespace(piType)));
		// Besides the counts, Dictionary<,> is expected to be generic (1) with 2 arguments, public
		// (1) and not an extension (0).
		Assert.Equal(new[] { 1, 2, type.GetFields(flags).Length, type.GetProperties(flags).Length, type.GetMethods(flags).Length, type.GetConstructors(flags).Length, type.GetInterfaces().Length, type.GetNestedTypes().Length, 1, 0 },
			new[] { Module1.IsGeneric(piType), Module1.GetGenericArgumentCount(piType), Module1.GetFieldCount(piType), Module1.GetPropertyCount(piType), Module1.GetMethodCount(piType), Module1.GetConstructorCount(piType), Module1.GetInterfaceCount(piType), Module1.GetInnerClassCount(piType), Module1.IsPublic(piType), Module1.IsExtension(piType) });
		// Four zeroed bytes form a string slot that starts empty, ready for
		// GetNameAssemblyOfTheType to fill.
		CWString* pcsName = (CWString*)Module1.@new(4u);
		CWString* pcsFullName = (CWString*)Module1.@new(4u);
		Module1.GetNameAssemblyOfTheType(piType, pcsName, pcsFullName);
		Assert.Equal(type.Assembly.FullName, Module1.ToString(Module1.GetStringBuffer(pcsFullName)));

		MethodInfo method = type.GetMethod("TryGetValue");
		// The MethodInfo root goes at +4 of a 28-byte block and the ConstructorInfo root at +4 of
		// a 16-byte block, where the describers read them.
		CDotNetMethod* pMethod = (CDotNetMethod*)Module1.@new(28u);
		Module1.SetMethodInfo(Module1.CreateObject((GcRootMethodInfo*)((nint)pMethod + 4)), method);
		ConstructorInfo constructor = type.GetConstructor(new[] { typeof(int) });
		CDotNetConstructor* pConstructor = (CDotNetConstructor*)Module1.@new(16u);
		Module1.SetConstructorType(Module1.CreateConstructorInfo((GcRootConstructorInfo*)((nint)pConstructor + 4)), constructor);
		// TryGetValue takes a key and an out value, so 2 parameters; it is an instance method,
		// public and not generic.
		Assert.Equal(new[] { 2, 0, 1, 0 }, new[] { Module1.GetParameterCount(pMethod), Module1.IsStatic(pMethod), Module1.IsPublic(pMethod), Module1.IsGenericMethod(pMethod) });
		Assert.Equal(new[] { 1, 0, 1, 1 }, new[] { Module1.GetParameterCount(pConstructor), Module1.IsStatic(pConstructor), Module1.IsPublic(pConstructor), Module1.IsConstructor(pConstructor) });
		Module1.FreeMethod(pMethod);
		Module1.FreeConstructor(pConstructor);

		fixed (char* pszGeneric = "System.Int32,System.String")
		fixed (char* pszUnknown = "System.Int32,No.Such.Type")
		{
			// A comma-separated list of names resolves to a Type array in order; one unknown name
			// makes the whole result null, and the message names that type.
			Assert.Equal(new[] { typeof(int), typeof(string) }, Module1.ParseTypeGenericParameterTab(pType, pszGeneric, m_pclErreur));
			Assert.Null(Module1.ParseTypeGenericParameterTab(pType, pszUnknown, m_pclErreur));
			Assert.Contains("No.Such.Type", Module1.GetErrorMessage(m_pclErreur));
		}
	}

	[Fact]
	public void WLCreatesObjectsAndCallsTheirMethods()
	{
		CDotNetType* pStringBuilder = Module1.NewDotNetType(typeof(StringBuilder));
		object sb = Module1.CreateInstance(pStringBuilder, Push("ab"), 1, m_pstOperation);
		Invoke(pStringBuilder, sb, "Append", "cd");
		Assert.Equal("abcd", Invoke(pStringBuilder, sb, "ToString"));
		// Math.Max is resolved from the two pushed ints, and 8 comes back.
		Assert.Equal(8, Invoke(Module1.NewDotNetType(typeof(Math)), null, "Max", 3, 8));
		// a string result where the last call left an int, then a by-reference string (out) written back where the number 7 was pushed
		Assert.Equal("abcd", Invoke(Module1.NewDotNetType(typeof(string)), null, "Concat", "ab", "cd"));
		// TryGetValue("k", out) finds "v" and returns true; the string is written into the level
		// where 7 was pushed.
		Assert.Equal(true, Invoke(Module1.NewDotNetType(typeof(Dictionary<string, string>)), new Dictionary<string, string> { { "k", "v" } }, "TryGetValue", "k", 7));
		Assert.Equal("v", Read((CSLevel*)((nint)Module1.GetStackTop(Module1.gpclAccesVM) - 32), null));
		// a by-reference value written back where a .NET instance was pushed releases that instance
		fixed (char* pszMethode = "TryGetValue")
		{
			// TimeSpan.Zero is pushed as a .NET instance, whose pointer is read from the start of
			// the second level before the call.
			CSLevel* pclPile = Push("k", TimeSpan.Zero);
			CDotNetInstance* pInstance = *(CDotNetInstance**)((nint)pclPile - 32);
			MethodInfo method = Module1.GetMethodByName(Module1.NewDotNetType(typeof(Dictionary<string, TimeSpan>)), pszMethode, null, pclPile, 2, m_pstOperation);
			Assert.Equal(1, Module1.InvokeStaticMethod(pszMethode, pszMethode, pszMethode, method, new Dictionary<string, TimeSpan> { { "k", TimeSpan.FromHours(1) } }, pclPile, 2, 1, m_pstOperation));
			Assert.Equal(TimeSpan.FromHours(1), Read((CSLevel*)((nint)pclPile - 32), null));
			Assert.Equal(0, *(int*)((nint)pInstance + 4));
		}
		// Array.IndexOf over { 5, 6, 7 } for 7 gives index 2.
		Assert.Equal(2, Invoke(Module1.NewDotNetType(typeof(Array)), null, "IndexOf", new[] { 5, 6, 7 }, 7));
		// Split is called on the instance "a,b,c" with a char array and returns a string array.
		Assert.Equal(new[] { "a", "b", "c" }, Invoke(Module1.NewDotNetType(typeof(string)), "a,b,c", "Split", new[] { ',' }));

		fixed (char* pszName = "Parse")
		fixed (char* pszType = "System.Int32")
		fixed (char* pszParameters = "x")
		{
			CSLevel* pclPile = Push("x");
			STMethodeDotNet* pstMethode = Module1.NewMethodDescription(pszName, 0, null);
			// No generic parameters, and the string parameter type picks int.Parse(string).
			MethodInfo method = Module1.GetMethodFromDescription(Module1.NewDotNetType(typeof(int)), pstMethode, new[] { typeof(string) }, m_pstOperation);
			// Parse("x") throws inside the call, which gives 0; the message starts with type, name
			// and parameters, as in "System.Int32.Parse(x): ".
			Assert.Equal(0, Module1.InvokeStaticMethod(pszType, pszName, pszParameters, method, null, pclPile, 1, 1, m_pstOperation));
			Assert.StartsWith("System.Int32.Parse(x): ", Module1.GetErrorMessage(m_pclErreur));
		}
		fixed (char* pszName = "NoSuchMethod")
		{
			// A name that matches no method gives null.
			Assert.Null(Module1.GetMethodByName(pStringBuilder, pszName, null, Push(), 0, m_pstOperation));
		}
		// No StringBuilder constructor takes a plain object, so creation gives null and leaves a
		// message.
		Assert.Null(Module1.CreateInstance(pStringBuilder, Push(new object()), 1, m_pstOperation));
		Assert.NotEqual("", Module1.GetErrorMessage(m_pclErreur));
	}

	[Fact]
	public void OperatorsOfTheObjectsTypesApply()
	{
		IDotNetInstance* pi1 = Module1.CreateDotNetInstance(TimeSpan.FromHours(1));
		IDotNetInstance* pi2 = Module1.CreateDotNetInstance(TimeSpan.FromHours(2));
		// TimeSpan's operators apply: 1 h + 2 h = 3 h, 3 h − 1 h = 2 h and −(1 h) = −1 h.
		IDotNetInstance* pi3 = Module1.DotNetExecutionNetInstanceOperatorPlus(null, pi1, pi2, m_pstOperation);
		Assert.Equal(TimeSpan.FromHours(3), Module1.GetGcObject((CDotNetInstance*)pi3));
		Assert.Equal(TimeSpan.FromHours(2), Module1.GetGcObject((CDotNetInstance*)Module1.DotNetExecutionNetInstanceOperatorMinus(null, pi3, pi1, m_pstOperation)));
		Assert.Equal(TimeSpan.FromHours(-1), Module1.GetGcObject((CDotNetInstance*)Module1.DotNetExecutionNetInstanceOperatorUnaryMinus(null, pi1, m_pstOperation)));
		Assert.True(Module1.DotNetExecutionNetInstanceCompare(null, pi1, pi2) < 0);
		Assert.True(Module1.DotNetExecutionNetInstanceCompare(null, pi2, pi1) > 0);
		Assert.Equal(6m, Module1.GetGcObject((CDotNetInstance*)Module1.DotNetExecutionNetInstanceOperatorTimes(null, Module1.CreateDotNetInstance(2m), Module1.CreateDotNetInstance(3m), m_pstOperation)));
		// TimeSpan has no op_Multiply, so the result is null and the message names the missing
		// operator, whereas two decimals give 2 × 3 = 6.
		Assert.True(Module1.DotNetExecutionNetInstanceOperatorTimes(null, pi1, pi2, m_pstOperation) == null);
		Assert.Contains("op_Multiply", Module1.GetErrorMessage(m_pclErreur));
		int nValeur = 0;
		// The enum instance gives its underlying value through the int pointer: Friday is 5.
		Assert.Equal(1, Module1.DotNetExecutionNetInstanceOperatorStar(null, Module1.CreateDotNetInstance(DayOfWeek.Friday), &nValeur, m_pstOperation));
		Assert.Equal(5, nValeur);
	}

	[Fact]
	public void ExceptionsAndStreamsAreSeenFromWL()
	{
		Exception inner = new ArgumentException("inner");
		Exception outer;
		// The exception is thrown and caught so that it carries a stack trace like a real one.
		try
		{
			throw new InvalidOperationException("outer", inner);
		}
		catch (Exception ex)
		{
			outer = ex;
		}
		CDotNetException* pException = Module1.NewDotNetException(outer);
		// Assert.Same checks that the very same exception objects come back, not copies.
		Assert.Same(outer, Module1.GetGcObject((CDotNetInstance*)Module1.DotNetExceptionGetException(pException)));
		Assert.Same(inner, Module1.GetGcObject((CDotNetInstance*)Module1.DotNetExceptionGetExceptionInner(pException)));
		CTString* pclMessage = (CTString*)Module1.@new(4u);
		Module1.SetExceptionMessageFullException(pclMessage, outer);
		// The two setters differ: this one yields only "outer", while SetExceptionMessage also
		// carries the inner text.
		Assert.Equal("outer", Module1.ToString(Module1.PChar(pclMessage)));
		Module1.SetExceptionMessage(pclMessage, outer);
		Assert.Contains("inner", Module1.ToString(Module1.PChar(pclMessage)));

		CDotNetStream* pStream = Module1.NewDotNetStream(new MemoryStream(new byte[10]));
		Assert.Equal(1, Module1.DotNetManagerSeek(pStream, 4, IXStream.eSEEK.eSET));
		Assert.Equal(4, Module1.DotNetStreamGetPosition(pStream));
		Module1.DotNetManagerSeek(pStream, -1, IXStream.eSEEK.eEND);
		// Seeking −1 from the end of 10 bytes lands at 9; the size stays 10.
		Assert.Equal(9, Module1.DotNetStreamGetPosition(pStream));
		Assert.Equal(10, Module1.DotNetStreamGetSize(pStream));
	}

	/// <summary>
	/// &amp;Exit1 needs a static method, so the record of the calls is static too and is cleared at
	/// the start of the test.
	/// </summary>
	private static readonly List<int> ms_tabExit = new List<int>();
	private static void Exit1() => ms_tabExit.Add(1);
	private static void Exit2() => ms_tabExit.Add(2);
	private static void Exit3() => ms_tabExit.Add(3);

	[Fact]
	public void ExitFunctionsRunInReverseOrderThroughTheModuleUnload()
	{
		ms_tabExit.Clear();
		Module1._initatexit_app_domain();
		fixed (uint* pSize = &Module1.__exit_list_size_app_domain)
		fixed (void*** pEnd = &Module1.__onexitend_app_domain)
		fixed (void*** pBegin = &Module1.__onexitbegin_app_domain)
		{
			for (int i = 0; i < 40; i++)
			{
				// Each registration returns 0; the 42 registrations take the list's size above 32.
				Assert.Equal(0, Module1._atexit_helper(&Exit1, pSize, pEnd, pBegin));
			}
			Module1._atexit_helper(&Exit2, pSize, pEnd, pBegin);
			Module1._atexit_helper(&Exit3, pSize, pEnd, pBegin);
		}
		Assert.True(Module1.__exit_list_size_app_domain > 32);
		CrtImplementationDetails.LanguageSupport support;
		Module1.InitializeLanguageSupport(&support);
		Module1._ModuleUnloadDomainInstallThrow(&support);
		// Calling the unload handler directly runs the list: the last registered runs first,
		// giving 3, 2, then forty 1s.
		Module1._HandleModuleUnload(null, EventArgs.Empty);
		Assert.Equal(new[] { 3, 2 }.Concat(Enumerable.Repeat(1, 40)), ms_tabExit);
		Module1.FreeLanguageSupport(&support);
	}
}
