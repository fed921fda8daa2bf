// The module's loader, finder and member wrappers: what they load, list, and free.
internal partial class Module1
{
    internal static unsafe CDotNetAssembly* LoadAssemblyFromFileInternal(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur)
    {
        return LoadAssemblyInternal(pLoader, pszFileName, pclErreur, System.Reflection.Assembly.LoadFrom);
    }

    internal static unsafe CDotNetAssembly* LoadAssemblyInfoFromFileInternal(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur)
    {
        return LoadAssemblyInternal(pLoader, pszFileName, pclErreur, System.Reflection.Assembly.ReflectionOnlyLoadFrom);
    }

    internal static unsafe CDotNetAssembly* LoadAssemblyBaseFromFileInternal(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur)
    {
        return LoadAssemblyInternal(pLoader, pszFileName, pclErreur, System.Reflection.Assembly.LoadFile);
    }

    // loads the file, wraps the assembly (GcRootAssembly at +4, the file name at +24) and keeps it in the loader's AssemblyMap at +4
    private static unsafe CDotNetAssembly* LoadAssemblyInternal(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur, System.Func<string, System.Reflection.Assembly> pLoad)
    {
        System.Reflection.Assembly assembly;
        string path;
        try
        {
            // The full path is resolved once here, so the loader delegate and the stored file name
            // both get the same absolute path, with relative names taken against the current
            // directory.
            path = System.IO.Path.GetFullPath(ToString(pszFileName));
            // Any failure from resolving the path or loading the file, such as a missing file or a
            // bad image, is caught below and stored in pclErreur, and the caller gets null.
            assembly = pLoad(path);
        }
        catch (System.Exception ex)
        {
            MemorizeException(pclErreur, ex);
            return null;
        }
        // The 28-byte block gets the GC root of the Assembly at +4 and the full path at +24; no
        // other offset is written here.
        CDotNetAssembly* pAssembly = (CDotNetAssembly*)@new(28u);
        SetAssembly(CreateAssemblyInfo((GcRootAssembly*)((nint)pAssembly + 4)), assembly);
        FromLPWSTRAssume((CTString*)((nint)pAssembly + 24), path);
        // The map receives the address of the local pointer; after this the loader lists the
        // wrapper, so it is reached again through the map.
        AddAssemblyItem((AssemblyMap*)((nint)pLoader + 4), &pAssembly);
        return pAssembly;
    }

    internal static unsafe void MemorizeException(CXError* pclErreur, System.Exception pEx)
    {
        // fixed pins the message string, so Memorize receives a char pointer that stays valid for
        // the whole call.
        fixed (char* pszMessage = pEx.Message)
        {
            Memorize(pclErreur, pszMessage);
        }
    }

    internal static unsafe void Clean(CDotNetAssembly* pAssembly)
    {
        // The Assembly root is released first, then the four CTStrings at +12, +16, +20 and +24;
        // the last one is the full path written by LoadAssemblyInternal.
        FreeAssembly((GcRootAssembly*)((nint)pAssembly + 4));
        for (int nOffset = 12; nOffset <= 24; nOffset += 4)
        {
            DestructTString((CTString*)((nint)pAssembly + nOffset));
        }
    }

    // the finder's AssemblyInfoMap at +4: one CAssemblyInfo (24 bytes, its file at +0) for each assembly file of the folder
    internal static unsafe void Initialize(CDotNetFinder* pFinder, string path, bool bRecursive, bool bAssemblyOnly)
    {
        System.IO.SearchOption option = bRecursive ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly;
        // Directory.GetFiles throws if the folder does not exist; nothing here catches that, so
        // the exception reaches the caller.
        foreach (string file in System.IO.Directory.GetFiles(path, "*.*", option))
        {
            string extension = System.IO.Path.GetExtension(file).ToLowerInvariant();
            // ToLowerInvariant makes the test case-insensitive; for example "Lib.DLL" gives ".dll"
            // and passes.
            if (bAssemblyOnly && extension != ".dll" && extension != ".exe")
            {
                continue;
            }
            try
            {
                // GetAssemblyName reads the manifest without loading the file and throws for files
                // that are not .NET assemblies, so only real assemblies enter the map, whatever
                // their extension.
                System.Reflection.AssemblyName.GetAssemblyName(file);
            }
            catch (System.Exception)
            {
                continue;
            }
            // Only the file name is written here; the full name and version are filled on demand
            // by the other Initialize.
            CDotNetFinder.CAssemblyInfo* pAssemblyInfo = (CDotNetFinder.CAssemblyInfo*)@new(24u);
            FromLPWSTRAssume((CTString*)pAssemblyInfo, file);
            AddAssemblyInfoItem((AssemblyInfoMap*)((nint)pFinder + 4), &pAssemblyInfo);
        }
    }

    // reads the entry's full name (+4) and version parts (+8 to +20) once
    internal static unsafe void Initialize(CDotNetFinder.CAssemblyInfo* pAssemblyInfo)
    {
        // Non-zero means the full name at +4 is still empty, so each entry's file is read once and
        // later calls keep the stored values.
        if (IsEmpty((CTString*)((nint)pAssemblyInfo + 4)) != 0)
        {
            System.Reflection.AssemblyName assemblyName = System.Reflection.AssemblyName.GetAssemblyName(ToString(PChar((CTString*)pAssemblyInfo)));
            FromLPWSTRAssume((CTString*)((nint)pAssemblyInfo + 4), assemblyName.FullName);
            int* tabVersion = (int*)((nint)pAssemblyInfo + 8);
            tabVersion[0] = assemblyName.Version.Major;
            tabVersion[1] = assemblyName.Version.Minor;
            tabVersion[2] = assemblyName.Version.Build;
            tabVersion[3] = assemblyName.Version.Revision;
        }
    }

    internal static unsafe void DotNetAssemblyInfoClean(CDotNetFinder.CAssemblyInfo* pAssemblyInfo)
    {
        // The file name at +0 and the full name at +4 are the entry's only strings; the version
        // ints need no release.
        DestructTString((CTString*)pAssemblyInfo);
        DestructTString((CTString*)((nint)pAssemblyInfo + 4));
    }

    internal static unsafe void Clean(CDotNetConstructor* pConstructor)
    {
        FreeConstructorInfo((GcRootConstructorInfo*)((nint)pConstructor + 4));
        DestructTString((CTString*)((nint)pConstructor + 8));
    }

    internal static unsafe void Clean(CDotNetMethod* pMethod)
    {
        // The method wrapper holds the GC root of its MethodInfo at +4 and a string at +20.
        FreeObject((GcRootMethodInfo*)((nint)pMethod + 4));
        DestructTString((CTString*)((nint)pMethod + 20));
    }

    internal static unsafe void Clean(CDotNetField* pField)
    {
        // Field and property wrappers hold only the GC root, so nothing else is released.
        FreeObject((GcRootFieldInfo*)((nint)pField + 4));
    }

    internal static unsafe void Clean(CDotNetProperty* pProperty)
    {
        FreeObject((GcRootPropertyInfo*)((nint)pProperty + 4));
    }

    internal static unsafe void Clean(CDotNetModule* pModule)
    {
        FreeObject((GcRootModule*)((nint)pModule + 4));
        DestructTString((CTString*)((nint)pModule + 8));
    }

    internal static unsafe void ClearParameter(CDotNetParameter* pParameter)
    {
        FreeParameterInfo((GcRootParameterInfo*)((nint)pParameter + 4));
    }

    internal static unsafe void SetFullNameClass(CWString* pcsNom, System.Type pType)
    {
        // FullName is null for a generic type parameter, so Name is used instead, for example "T".
        FromLPWSTRAssume(pcsNom, pType.FullName ?? pType.Name);
    }

    // the Type[] of the nNbParametre comma-separated generic parameter names of pszParametreGenerique
    internal static unsafe System.Type[] GetTypeGenericParameterTab(CDotNetType* pType, int nNbParametre, char* pszParametreGenerique, CXError* pclErreur)
    {
        System.Type[] types = new System.Type[nNbParametre];
        char* ptr = pszParametreGenerique;
        for (int num = 0; num < nNbParametre; num++)
        {
            // The returned length is that of the current name, up to the separator found by
            // IndexOfVirguleIGeneric.
            int length = IndexOfVirguleIGeneric(ptr);
            // Trim removes the spaces around separators; for example in "System.Int32,
            // System.String" the second name becomes "System.String".
            string name = new string(ptr, 0, length).Trim();
            // Type.GetType is tried first; when it finds nothing, the name is looked up in the
            // assembly that defines pType.
            types[num] = System.Type.GetType(name) ?? GetTypeNetFromDotNetType(pType).Assembly.GetType(name);
            // The first unknown name stops the whole list: the error goes to pclErreur and the
            // caller gets null.
            if (types[num] == null)
            {
                MemorizeException(pclErreur, new System.TypeLoadException("Unknown generic parameter type: " + name + "."));
                return null;
            }
            // The pointer moves past the name and past one separator, but never past the
            // terminating '\0'; for "A,B" the first pass has length 1 and moves 2 to "B", and for
            // "B" ptr[1] is '\0', so it moves 1.
            ptr += length + ((ptr[length] != '\0') ? 1 : 0);
        }
        return types;
    }
}
