// Stand-in: the native types of the mixed module's native half, declared opaque; their layout is what Module1's offsets say.
// ReSharper disable InconsistentNaming

public struct CAny { }
internal struct CTString { }
internal struct CWString { }
internal struct CAString { }
internal struct CTStringFormat { }
internal struct CAccesVM { }
internal struct CSLevel { }
internal struct CTypeCommun { }
internal struct CWLCommunArray { }
internal struct CDateTimeBase { }
internal struct CMoney { }
internal struct IDecimal { }
internal struct IVMExterne { }
internal struct CListeAttributCommun { }
internal struct CNomStandardStatique { }
internal struct CSimpleBuffer { }
internal struct CSimpleBufferBase { }
internal struct CWDUnknown { }
internal struct CAddRefRelease { }
internal struct CAddRefReleaseNoCheck { }
internal struct CTableauDeBuffer { }
internal struct AssemblyMap { }
internal struct AssemblyTable { }
internal struct AssemblyNameMap { }
internal struct AssemblyNameTable { }
internal struct AssemblyInfoMap { }
internal struct AssemblyInfoTable { }
internal struct CDotNetAssembly { }
internal struct IDotNetAssembly { }
internal struct CDotNetType { }
internal struct DotNetTypeRef { }
internal struct DotNetTypeConstRef { }
internal struct DotNetTypeHolder { }
internal struct CDotNetClassName { }
internal struct CDotNetManager { }
internal struct CDotNetMethod { }
internal struct CDotNetConstructor { }
internal struct CDotNetField { }
internal struct CDotNetProperty { }
internal struct CDotNetParameter { }
internal struct CDotNetModule { }
internal struct CDotNetStream { }
internal struct CDotNetException { }
internal struct CDotNetInstance { }
internal struct IDotNetInstance { }
internal struct CDotNetExecution { }
internal struct IStdVersion { }
internal struct STOperationDotNet { }
internal struct STMethodeDotNet { }
internal struct GcRootObject { }
internal struct GcRootType { }
internal struct GcRootString { }
internal struct GcRootStream { }
internal struct GcRootAssembly { }
internal struct GcRootModule { }
internal struct GcRootModuleArray { }
internal struct GcRootMethodInfo { }
internal struct GcRootMethodInfoArray { }
internal struct GcRootConstructorInfo { }
internal struct GcRootFieldInfo { }
internal struct GcRootPropertyInfo { }
internal struct GcRootParameterInfo { }
internal struct GcRootException { }
internal struct HKEY__ { }
internal struct HINSTANCE__ { }
/// <summary>
/// Empty here, unlike the Windows GUID, which is 16 bytes (Data1 to Data4); no field of it can be
/// read through this stub.
/// </summary>
internal struct _GUID { }
internal struct _EXCEPTION_POINTERS { }
internal struct EHExceptionRecord { }
internal struct _stMyModuleInfo { }

internal struct CXError
{
    internal enum eXERROR_INFO { }
    internal enum eERRORINFOTYPE { }
    internal struct IInfoErreur { }
}

internal struct IXStream
{
    internal enum eSEEK { eSET, eCUR, eEND }
    internal enum eACCESS { eNONE }
}

internal struct CDotNetLoader
{
    internal struct STNomAssemblage { }
}

internal struct CDotNetFinder
{
    internal struct CAssemblyInfo { }
}

internal struct IDotNetExecution
{
    internal enum EConversion { eConversionImpossible, eConversionPossible }
}
