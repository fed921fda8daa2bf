// Stand-in: the native objects that the WL VM hands in to the module (loader, finder, error, operation, method description,
// type, exception, stream wrappers), built at the offsets Module1 reads, with Module1's own Create*/Set* functions.
// ReSharper disable InconsistentNaming

internal partial class Module1
{
    internal static unsafe CDotNetLoader* NewDotNetLoader() => (CDotNetLoader*)@new(64u);
    internal static unsafe CDotNetFinder* NewDotNetFinder() => (CDotNetFinder*)@new(32u);
    internal static unsafe CXError* NewError() => (CXError*)@new(16u);
    internal static unsafe string GetErrorMessage(CXError* pclErreur) => ToString(PChar((CTString*)pclErreur));

    // STOperationDotNet: its CXError at +8
    internal static unsafe STOperationDotNet* NewOperation(CXError* pclErreur)
    {
        STOperationDotNet* pstOperation = (STOperationDotNet*)@new(32u);
        *(CXError**)((nint)pstOperation + 8) = pclErreur;
        return pstOperation;
    }

    // STMethodeDotNet: the generic parameter count at +8, their names at +12, the method's name at +20
    internal static unsafe STMethodeDotNet* NewMethodDescription(char* pszNomMethode, int nNbGenerique, char* pszParametreGenerique)
    {
        STMethodeDotNet* pstMethode = (STMethodeDotNet*)@new(32u);
        *(int*)((nint)pstMethode + 8) = nNbGenerique;
        *(char**)((nint)pstMethode + 12) = pszParametreGenerique;
        *(char**)((nint)pstMethode + 20) = pszNomMethode;
        return pstMethode;
    }

    // CDotNetType: its GcRootType at +12, full name at +16, namespace at +20, method table at +28; its interface at +8
    internal static unsafe CDotNetType* NewDotNetType(System.Type pType)
    {
        CDotNetType* pDotNetType = (CDotNetType*)@new(32u);
        CreateObject((GcRootType*)((nint)pDotNetType + 12), pType);
        CreateObject((GcRootMethodInfoArray*)((nint)pDotNetType + 28), null);
        return pDotNetType;
    }

    // CDotNetException: its GcRootException at +16; handed in at +8
    internal static unsafe CDotNetException* NewDotNetException(System.Exception pException)
    {
        nint pBase = (nint)@new(24u);
        SetObject(CreateObject((GcRootException*)(pBase + 16)), pException);
        return (CDotNetException*)(pBase + 8);
    }

    // CDotNetStream: its GcRootStream at +12, its name at +16
    internal static unsafe CDotNetStream* NewDotNetStream(System.IO.Stream pStream)
    {
        CDotNetStream* pDotNetStream = (CDotNetStream*)@new(24u);
        SetObject(CreateObject((GcRootStream*)((nint)pDotNetStream + 12)), pStream);
        return pDotNetStream;
    }
}
