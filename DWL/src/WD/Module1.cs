internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the life of the
    /// app domain, so a native pointer to the field stays valid. This field holds the end of the
    /// app-domain exit list in encoded form. _initatexit_app_domain sets it equal to the begin
    /// pointer when the list is empty. _atexit_helper decodes it, appends one entry, and encodes it
    /// again.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitend_app_domain;

    /// <summary>
    /// Raw value of the GCHandle that wraps the lock object, or null when no lock exists.
    /// GetLockHandle rebuilds a GCHandle from this value, and CreateLock clears it before a new
    /// lock object is stored.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Counts outstanding _InitMetaLock calls. _InitMetaLock sets it to 0 when it creates the lock
    /// and then adds one. _ReleaseMetaLock subtracts one and deletes the lock when the count
    /// reaches 0. Every acquire must therefore be paired with exactly one release, or the lock is
    /// either never removed or removed while still in use.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockCount;

    /// <summary>
    /// Capacity of the app-domain exit list, counted in 4-byte slots rather than bytes.
    /// _initatexit_app_domain allocates 128 bytes and stores 32 here. _atexit_helper compares this
    /// number with the used byte count shifted right by 2.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the app-domain exit list. It must change together with the end pointer,
    /// because _atexit_helper measures how full the list is by subtracting the decoded begin from
    /// the decoded end.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitbegin_app_domain;

    /// <summary>
    /// Progress markers for the module, executable, exit and app-domain unload stages. In this
    /// class the only writes to them are the _Reset... methods, which put each marker back to
    /// NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress _m_module_unload_progress;

    /// <summary>
    /// Works as a claim flag. _HandleModuleUnload stores 1 here with Interlocked.Exchange and
    /// continues only if the old value was 0, so at most one caller does the unload work until
    /// _ResetModuleUnloadHandlerThreadId clears it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int _m_module_unload_handler_thread_id;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress _m_executable_unload_progress;

    /// <summary>
    /// While this is nonzero, _HandleModuleUnload does nothing at all. This leaves the unload work
    /// to whichever path set it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int _m_executable_unload_handler_thread_id;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress _m_exit_progress;

    /// <summary>
    /// Cleared by _ResetInitializedUnloadEvents; no other code in this class touches it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool _initialized_unload_events;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress _m_appdomain_unload_progress;

    /// <summary>
    /// The exit-list pointers are only ever stored in encoded form. _initatexit_m,
    /// _initatexit_app_domain and _atexit_helper pass every write through EncodePointer and every
    /// read through DecodePointer. Writing a raw pointer straight into those fields would make the
    /// next decode return a wrong address.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe partial void* DecodePointer(void* _Ptr);

    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static unsafe partial void* EncodePointer(void* _Ptr);

    /// <summary>
    /// The members marked MethodImplOptions.Unmanaged without DllImport are native entry points
    /// that have no managed body here. The Construct... and Destruct... forms take the storage to
    /// act on as their first pointer argument, which is why the Delete... helpers below can clean
    /// an object in place before they release it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTypeCommun* ConstructTypeCommun(CTypeCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestructTypeCommun(CTypeCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void ChangeType(CTypeCommun* p0, ushort p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort GetTypeCommunType(CTypeCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetArraySize(CWLCommunArray* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial uint GetArrayDimensionSize(CWLCommunArray* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int* GetArrayDimensionPositions(CWLCommunArray* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial ushort GetArrayType(CWLCommunArray* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CTypeCommun* GetArrayElements(CWLCommunArray* p0);

    /// <summary>
    /// Native overload that takes a CXError*. The managed ThrowException further down takes a char*
    /// instead, and C# picks between them by argument type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowException(CXError* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseString(CWString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareString(CWString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial char* GetStringBuffer(CWString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseAnsiString(CAString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareAnsiString(CAString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetAnsiStringBuffer(CAString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CAString* ConstructAnsiString(CAString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AnyToPointer(CAny* p0, void** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CleanAnsiString(CAString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToDecimal(CAny* p0, IDecimal* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToDouble(CAny* p0, double p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToFloat(CAny* p0, float p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToUnsignedLongLong(CAny* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToUnsignedLong(CAny* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToUnsignedShort(CAny* p0, ushort p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToByte(CAny* p0, byte p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToChar(CAny* p0, sbyte p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToShort(CAny* p0, short p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToLongLong(CAny* p0, long p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeToLong(CAny* p0, int p1);

    /// <summary>
    /// The VCRUNTIME140, ucrtbase, KERNEL32 and ADVAPI32 imports are plain C or Win32 exports. They
    /// use Cdecl for the C runtime and StdCall for the Windows APIs, and none of them marshals
    /// strings: every char* is a raw null-terminated UTF-16 buffer owned by the caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyToBuffer(CTString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Day(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Millisecond(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Month(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Second(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WeekDay(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Year(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int YearDay(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int YearWeek(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AddDays(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AddMonths(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AddYears(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AddHours(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AddMilliseconds(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AddMinutes(CDateTimeBase* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IncrementToNextDay(CDateTimeBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FromCharArray(CTString* p0, char* p1, char* p2, int p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int IsEmpty(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AttributeTypeAffecte(CAny* p0, ushort p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeAffecte(CAny* p0, CMoney p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void Memorize(CXError* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static partial void gTermModule();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static partial void gInitModule();

    /// <summary>
    /// memcpy copies p2 bytes and returns the destination pointer. The uint size limits a single
    /// copy to 32-bit byte counts.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AddRef(CAddRefRelease* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CAddRefRelease* Release(CAddRefRelease* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void CleanString(CWString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* ConstructString(CWString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AnyToString(CAny* p0, char** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CleanAny(CAny* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CAny* ConstructAny(CAny* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort GetAnyType(CAny* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTString* ConstructTString(CTString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial char* PChar(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial char* ToStr(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeFromLong(CAny* p0, int p1);

    /// <summary>
    /// Native allocation of p0 bytes. Objects freed through the Delete... helpers are released with
    /// delete(void*, uint), and each helper passes its own fixed byte count as the second argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* @new(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AttributeFromString(CAny* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CTString* ConstructTString(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void DestructTString(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void delete(void* p0, uint p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CListeAttributCommun* ConstructListeAttribut(CListeAttributCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CleanListeAttribut(CListeAttributCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTypeCommun* ConstructTypeCommun(CTypeCommun* p0, ushort p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTypeCommun* ConstructTypeCommun(CTypeCommun* p0, ushort p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CNomStandardStatique* ConstructNomStandard(CNomStandardStatique* p0, char* p1, char* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial ushort GetLevelType(CSLevel* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetVMGeneratorName(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetChampNbr(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CXError* GetError(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetClePlanByPath(CAccesVM* p0, uint p1, char* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetFormatByName(CAccesVM* p0, uint p1, char* p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetNullByName(CAccesVM* p0, uint p1, char* p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ModifyByName(CAccesVM* p0, uint p1, char* p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetSameAsByName(CAccesVM* p0, uint p1, char* p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetSameAsByNum(CAccesVM* p0, uint p1, uint p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetLinkByNum(CAccesVM* p0, uint p1, uint p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetValueByNum(CAccesVM* p0, uint p1, ulong p2, uint p3, int p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetSameAsByNumAndFile(CAccesVM* p0, uint p1, uint p2, char* p3, int p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* StringToZT(CWString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint FindKeyByPath(CAccesVM* p0, uint p1, char* p2, long p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetKeyValue(CAccesVM* p0, uint p1, long p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetKeyInfo(CAccesVM* p0, void* p1, int* p2, uint* p3, uint* p4, long* p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CSLevel* GetStackTop(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CSLevel* GetStackLevel(CAccesVM* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void PushType(CAccesVM* p0, ushort p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IVMExterne* GetVMHeader(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetIndexDefinition(CAccesVM* p0, void** p1, int** p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AnalyseResult(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExportConversion(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FileName(CAccesVM* p0, int* p1, char* p2, IXStream* p3, char* p4, CSimpleBuffer* p5, int p6, char* p7, char* p8, CSimpleBuffer* p9);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FileNameTextConversion(CAccesVM* p0, char* p1, IXStream* p2, char* p3, CSimpleBuffer* p4, int p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FileNameReset(CSimpleBuffer* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CSimpleBuffer* ResetBuffer(CSimpleBuffer* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int OpenForInput(CAccesVM* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void CloseAccesVM(CAccesVM* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* Pack(CSimpleBufferBase* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CleanUnknown(CWDUnknown* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetError(CXError* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CXError* CopyError(CXError* p0, _stMyModuleInfo* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EndIndexation(CAccesVM* p0, uint p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTString* Align(CXError* p0, CTString* p1, CXError.eXERROR_INFO p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTString* Concat(CTString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* ToZT(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CTString* Assign(CTString* p0, char* p1);

    /// <summary>
    /// MarshalAs U2 passes the char as a 16-bit value, so native code receives one UTF-16 code
    /// unit. InitConstructor and InitMethod use this to find the first '('.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int IndexOf(CTString* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CleanManager(CDotNetManager* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseTypeRef(DotNetTypeRef* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DotNetTypeRef* ConstructTypeRef(DotNetTypeRef* p0, CDotNetType* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDotNetType* GetReferencedType(DotNetTypeConstRef* p0);

    /// <summary>
    /// MarshalAs U1 reads the native result as a single byte, where zero is false and anything else
    /// is true.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool IsSameType(DotNetTypeHolder* p0, CDotNetType* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDotNetType* GetHeldType(DotNetTypeHolder* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDotNetManager* ConstructManager(CDotNetManager* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetManagerName(CDotNetManager* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AssemblyInfoTable* ConstructAssemblyInfoTable(AssemblyInfoTable* p0, int p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CDotNetFinder.CAssemblyInfo** GetAssemblyInfoItem(AssemblyInfoMap* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void AddAssemblyInfoItem(AssemblyInfoMap* p0, CDotNetFinder.CAssemblyInfo** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResizeBuffer(CTableauDeBuffer* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void RemoveAll(CTableauDeBuffer* p0);

    /// <summary>
    /// The registry functions return a Win32 error code, which is 0 on success, instead of
    /// throwing. RegOpenKeyExW writes the opened key through its last argument, and that key has to
    /// be closed with RegCloseKey.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RegCloseKey(HKEY__* p0);

    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RegQueryValueExW(HKEY__* p0, char* p1, uint* p2, uint* p3, byte* p4, uint* p5);

    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void CleanBuffer(CTableauDeBuffer* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetNbrElem(CTableauDeBuffer* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void NewAddRef(CAddRefReleaseNoCheck* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void NewRelease(CAddRefReleaseNoCheck* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* FullName(CDotNetClassName* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* AssemblyAttribute(CDotNetClassName* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTString* GetClassNamespace(CDotNetClassName* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetNbrArguments(CDotNetClassName* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool SameAssembly(DotNetTypeHolder* p0, CDotNetType* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CDotNetLoader.STNomAssemblage** GetAssemblyNameItem(AssemblyNameMap* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AddAssemblyNameItem(AssemblyNameMap* p0, CDotNetLoader.STNomAssemblage** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CDotNetAssembly** GetAssemblyItem(AssemblyMap* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void AddAssemblyItem(AssemblyMap* p0, CDotNetAssembly** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ExtractToken(CTString* p0, uint p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p2, CTString* p3);

    /// <summary>
    /// wcscmp compares two null-terminated UTF-16 strings by code unit and returns a negative, zero
    /// or positive int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int wcscmp(char* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MemorizeError(CXError* p0, CXError* p1);

    /// <summary>
    /// Case-insensitive comparison that stops after at most p2 characters, so two strings that
    /// agree only in their first p2 characters compare equal.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int _wcsnicmp(char* p0, char* p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AssignError(CXError* p0, CXError* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DecodeClassName(char* p0, char* p1, char* p2, char* p3);

    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int _wcsicmp(char* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringAdd(char* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringCopy(char* p0, char* p1, char* p2);

    /// <summary>
    /// Writes the module's path into the p1 buffer, whose capacity p2 is given in characters, and
    /// returns the number of characters copied.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CheckAssemblyFile(char* p0, CXError* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringCopy(char* p0, char* p1, char* p2, char* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void CleanError(CXError* p0);

    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* wcscat(char* p0, char* p1);

    /// <summary>
    /// Returns the number of UTF-16 code units before the terminator, without counting the
    /// terminator itself.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint wcslen(char* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* ConstructString(CWString* p0, CWString* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetErrorInfo(CXError* p0, CXError.eERRORINFOTYPE p1, CXError.IInfoErreur* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Append(CTString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseStream(IXStream* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IXStream* AddRefStream(IXStream* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort GetValueType(CTypeCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int IsNull(CTypeCommun* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* AssignString(CWString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* AssignString(CWString* p0, CWString* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetString(CWString* p0, char* p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void SetString(CWString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int IsStringEmpty(CWString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* ConstructString(CWString* p0, char* p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint AddConstructor(CDotNetManager* p0, CDotNetConstructor* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDotNetConstructor* GetConstructor(CDotNetManager* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint AddMethod(CDotNetManager* p0, CDotNetMethod* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CDotNetMethod* GetMethod(CDotNetManager* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint FindConstructor(CDotNetManager* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint FindMethod(CDotNetManager* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Compare(CTString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareNoCase(CTString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTString* Substring(CTString* p0, CTString* p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CTString* Assign(CTString* p0, CTString* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetLength(CTString* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* STRRPBRK(char* p0, char* p1);

    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* wcspbrk(char* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ConcatStrings(CWString* p0, char* p1, char* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReplaceString(CWString* p0, char* p1, char* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* AppendString(CWString* p0, CWString* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Append(CTString* p0, CWString* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Append(CTString* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWString* PrependString(CWString* p0, CWString* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FromChars(CWString* p0, char* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetField(CAccesVM* p0, uint p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetRecord(CAccesVM* p0, ulong p1);

    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Both return the address of a slot rather than a value. __CxxExceptionFilter writes the
    /// exception record and the context record through these addresses.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception_context();

    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void terminate();

    [System.Runtime.InteropServices.DllImport("VCRUNTIME140.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Runs the C runtime's exit-time cleanup without ending the process. _HandleExit calls it only
    /// when _is_executable_managed is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [System.Runtime.InteropServices.DllImport("ucrtbase.dll", ExactSpelling = true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, PreserveSig = true)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void abort();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Reads the GCHandle stored at byte offset 12 of the native instance and returns the object it
    /// points to. This is the same slot that InitCDotNetInstance clears, so the handle must have
    /// been created first, for example with CreateObject(GcRootObject*). Otherwise GetObject turns
    /// a zero value into a GCHandle and throws.
    /// </summary>
    internal static unsafe object GetGcObject(CDotNetInstance* pclInstanceNET)
    {
        object target = GetObject((GcRootObject*)((nint)pclInstanceNET + 12));
        return target;
    }

    /// <summary>
    /// Always throws and never returns, so native code can raise the managed out-of-memory
    /// exception with a single call.
    /// </summary>
    internal static void ThrowOutOfMemoryException()
    {
        throw new System.OutOfMemoryException();
    }

    /// <summary>
    /// The null-terminated UTF-16 text becomes the message of a plain System.Exception. Callers
    /// therefore have to catch System.Exception itself; a handler for a more specific type will not
    /// see it. A null pointer gives an empty message.
    /// </summary>
    internal static unsafe void ThrowException(char* pszErrorMsg)
    {
        throw new System.Exception(ToString(pszErrorMsg));
    }

    /// <summary>
    /// Copies Assembly.Location, the full path of the loaded assembly file, into the native string.
    /// </summary>
    internal static unsafe void SetFolderWdTrmNetCAssembly(System.Reflection.Assembly pCallingAssembly, CTString* clstrPath)
    {
        FromLPWSTRAssume(clstrPath, pCallingAssembly.Location);
    }

    /// <summary>
    /// Uses Exception.ToString(), so the native string receives the exception type, its message,
    /// any inner exceptions and the stack trace, not only the message text.
    /// </summary>
    internal static unsafe void SetExceptionMessage(CTString* cszMessage, System.Exception pEx)
    {
        FromLPWSTRAssume(cszMessage, pEx.ToString());
    }

    /// <summary>
    /// Copies only Exception.Message, without the type name, inner exceptions or stack trace that
    /// SetExceptionMessage includes.
    /// </summary>
    internal static unsafe void SetExceptionMessageFullException(CTString* cszMessage, System.Exception pEx)
    {
        FromLPWSTRAssume(cszMessage, pEx.Message);
    }

    /// <summary>
    /// Stores the IDecimal pointer built from the value into the slot that pVal points at. It then
    /// reports type code 13, the same code GetTypeNatCustomFromTypeNet gives System.Decimal, so the
    /// caller tags the slot with a code that agrees with the reverse mapping.
    /// </summary>
    internal static unsafe ushort AttributeFromValueDecimalNET(void* pVal, decimal stDecimal, IVMExterne* piVM)
    {
        ushort result;
        IDecimal* @interface = InitializeIDecimalAttribute(stDecimal, piVM);
        *(IDecimal**)pVal = @interface;
        result = 13;
        return result;
    }

    /// <summary>
    /// Reads 8-bit characters up to the first zero byte. new string(sbyte*) returns an empty string
    /// when the pointer is null.
    /// </summary>
    internal static unsafe string ToString(sbyte* pszIn)
    {
        string result = new string(pszIn);
        return result;
    }

    /// <summary>
    /// Reads UTF-16 code units up to the first zero. A null pointer gives an empty string.
    /// </summary>
    internal static unsafe string ToString(char* pszIn)
    {
        string result = new string(pszIn);
        return result;
    }

    /// <summary>
    /// Advances a multi-dimensional position by one element, like an odometer with dimension 0
    /// turning fastest. Two position arrays move in step: the .NET one runs from tabDimStart to
    /// tabDimStop inclusive, and the native one restarts at 1. Returns 1 while a new position
    /// exists and 0 once every dimension has wrapped, which marks the end of the walk. With nDimNbr
    /// 0 it returns 0 straight away.
    /// </summary>
    internal static unsafe int Increment(int nDimNbr, int* tabDimPosWL, int[] gctabDimPosNet, int* tabDimStart, int* tabDimStop)
    {
        bool flag = false;
        // The loop stops at the first dimension that did not overflow. Example with two
        // dimensions, start {0,0}, stop {1,2}, .NET position {1,0} and native position {2,1}:
        // dimension 0 goes to 2, which is above 1, so it resets to 0 and the native value resets
        // to 1; dimension 1 goes to 1, which is within 2, so flag is set. The result is .NET
        // {0,1}, native {1,2}, return 1.
        for (int num = 0; num < nDimNbr && !flag; num++)
        {
            gctabDimPosNet[num] = gctabDimPosNet[num] + 1;
            tabDimPosWL[num] = tabDimPosWL[num] + 1;
            // The .NET value is compared with the inclusive upper bound, so the position may equal
            // tabDimStop, and only the step beyond it wraps.
            if (gctabDimPosNet[num] > tabDimStop[num])
            {
                gctabDimPosNet[num] = tabDimStart[num];
                // The native position restarts at 1 while the .NET one restarts at tabDimStart.
                // The two arrays therefore stay offset by a per-dimension constant, and both must
                // be reset together.
                tabDimPosWL[num] = 1;
            }
            else
            {
                flag = true;
            }
        }
        int result = (flag ? 1 : 0);
        return result;
    }

    /// <summary>
    /// Maps a .NET type to a numeric type code by exact Type equality, tested in the order shown.
    /// Equality is exact, so an enum does not match typeof(int), and a nullable type does not match
    /// its underlying type; both fall through to the final field test. The codes have to stay in
    /// step with GetTypeNetFromTypeNatCustom and with the checks for 72 made by
    /// DotNetExecutionConvertIDotNetToWLangage.
    /// </summary>
    internal static ushort GetTypeNatCustomFromTypeNet(System.Type pNetType, int bCompatibleAnsi16)
    {
        ushort result;
        System.Reflection.FieldInfo field = null;
        if (pNetType == typeof(System.IntPtr))
        {
            // IntPtr is tested first and gets 14. GetTypeNetFromTypeNatCustom maps 14 back to
            // uint, not IntPtr, so a round trip changes the type: IntPtr gives 14, which gives
            // uint.
            result = 14;
        }
        else if (pNetType == typeof(int))
        {
            result = 8;
        }
        else if (pNetType == typeof(long))
        {
            result = 9;
        }
        else if (pNetType == typeof(short))
        {
            result = 7;
        }
        else if (pNetType == typeof(sbyte))
        {
            result = 6;
        }
        else if (pNetType == typeof(byte))
        {
            result = 2;
        }
        else if (pNetType == typeof(ushort))
        {
            result = 3;
        }
        else if (pNetType == typeof(uint))
        {
            result = 4;
        }
        else if (pNetType == typeof(ulong))
        {
            result = 5;
        }
        else if (pNetType == typeof(char))
        {
            result = 81;
        }
        else if (pNetType == typeof(float))
        {
            result = 11;
        }
        else if (pNetType == typeof(double))
        {
            result = 12;
        }
        else if (pNetType == typeof(bool))
        {
            result = 1;
        }
        else if (pNetType == typeof(decimal))
        {
            result = 13;
        }
        else if (pNetType == typeof(System.DateTime))
        {
            result = 26;
        }
        else if (pNetType == typeof(string))
        {
            // bCompatibleAnsi16 chooses how strings are represented. 0 gives the Unicode string
            // code, and any other value gives the ANSI string code.
            EWLTYPE eWLTYPE = ((bCompatibleAnsi16 == 0) ? EWLTYPE.wlChaineUnicode : EWLTYPE.wlChaineAnsi);
            result = (ushort)eWLTYPE;
        }
        else if (pNetType.IsArray)
        {
            // Every array gets 4130, whatever its element type or rank.
            // GetTypeNetFromTypeNatCustom has no case for 4130 and returns object for it.
            result = 4130;
        }
        else
        {
            // The final test looks up an instance field named m_LiaisonInstance with NonPublic
            // binding. Type.GetField does not return private fields declared on base classes, so
            // the field has to be declared on the type itself, or be visible to a non-public
            // lookup, for code 37 to be chosen.
            field = pNetType.GetField("m_LiaisonInstance", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (field != null)
            {
                result = 37;
            }
            else
            {
                // 72 is the fallback for every other type. DotNetExecutionConvertIDotNetToWLangage
                // treats this code as eConversionImpossible.
                result = 72;
            }
        }
        return result;
    }

    /// <summary>
    /// Reverse mapping from a type code to a .NET type. Several codes share one type, and any
    /// unknown code gives object, so the mapping is not an exact inverse of
    /// GetTypeNatCustomFromTypeNet. For example, 10 and 13 both give decimal, 17 and 81 both give
    /// char, and 4130 (arrays) gives object.
    /// </summary>
    internal static System.Type GetTypeNetFromTypeNatCustom(ushort eType)
    {
        System.Type result;
        switch (eType)
        {
        case 0:
            result = typeof(object);
            break;
        case 1:
            result = typeof(bool);
            break;
        case 2:
            result = typeof(byte);
            break;
        case 3:
            result = typeof(ushort);
            break;
        case 4:
        // 14 is grouped with 4 and gives uint. The IntPtr type is produced only by code 15.
        case 14:
            result = typeof(uint);
            break;
        case 5:
            result = typeof(ulong);
            break;
        case 6:
            result = typeof(sbyte);
            break;
        case 7:
            result = typeof(short);
            break;
        case 8:
            result = typeof(int);
            break;
        case 9:
            result = typeof(long);
            break;
        case 10:
        case 13:
            result = typeof(decimal);
            break;
        case 11:
            result = typeof(float);
            break;
        case 12:
            result = typeof(double);
            break;
        case 15:
            result = typeof(System.IntPtr);
            break;
        case 17:
        case 81:
            result = typeof(char);
            break;
        // Seven codes all give string, including both codes that GetTypeNatCustomFromTypeNet can
        // return for strings, so the ANSI or Unicode choice does not survive the reverse mapping.
        case 16:
        case 18:
        case 19:
        case 21:
        case 22:
        case 23:
        case 110:
            result = typeof(string);
            break;
        case 24:
        case 25:
        case 26:
        case 128:
        case 129:
            result = typeof(System.DateTime);
            break;
        case 27:
            result = typeof(System.TimeSpan);
            break;
        // 72 and 4168 are listed on their own but give the same result as the default branch.
        case 72:
            result = typeof(object);
            break;
        case 4168:
            result = typeof(object);
            break;
        default:
            result = typeof(object);
            break;
        }
        return result;
    }

    /// <summary>
    /// When pObject is null, a null Type is passed on, so the overload that receives it has to
    /// accept a null type together with a null object.
    /// </summary>
    internal static unsafe ushort GetTypeFromObject(object pObject, IVMExterne* piVM, CXError* pclError, void* pVal, int* pbSpecial)
    {
        System.Type type = null;
        if (pObject != null)
        {
            type = pObject.GetType();
        }
        ushort typeFromObjectAndType = GetTypeFromObject(pObject, type, piVM, pclError, pVal, pbSpecial);
        return typeFromObjectAndType;
    }

    /// <summary>
    /// Uses an 'as' cast, so a null or non-array argument gives null instead of throwing.
    /// </summary>
    internal static System.Array GetArray(object pNetObject)
    {
        System.Array result = pNetObject as System.Array;
        return result;
    }

    /// <summary>
    /// Rebuilds a GCHandle from the 32-bit value stored in the native slot and returns its target.
    /// Every Get, Set and Free helper below follows the same pattern. A zero slot, left behind by a
    /// Free... call or never created, makes the GCHandle conversion throw
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe object GetObject(GcRootObject* hGcNetObject)
    {
        object target;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcNetObject);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        target = gCHandle.Target;
        return target;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot. After this, any Get or Set on the slot throws
    /// instead of reaching a handle that no longer exists, and a second Free throws as well.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObject(GcRootMethodInfoArray* hGcObjectMethodInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcObjectMethodInfo = 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle that keeps the array alive until
    /// FreeObject(GcRootMethodInfoArray*) is called. The handle value is stored as a 32-bit int,
    /// the same width that GetMethodTable and SetMethodTable read back.
    /// </summary>
    internal static unsafe GcRootMethodInfoArray* CreateObject(GcRootMethodInfoArray* hGcObjectMethodInfo, System.Reflection.MethodInfo[] pMethodInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(pMethodInfo);
        *(int*)hGcObjectMethodInfo = (int)value.ToPointer();
        return hGcObjectMethodInfo;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObject(GcRootType* hGcTypeNet)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcTypeNet);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcTypeNet = 0;
    }

    /// <summary>
    /// Pins a reference to the Type in a new GCHandle and stores its value in the native slot. The
    /// Type stays reachable until FreeObject(GcRootType*) is called.
    /// </summary>
    internal static unsafe GcRootType* CreateObject(GcRootType* hGcTypeNet, System.Type pType)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(pType);
        *(int*)hGcTypeNet = (int)value.ToPointer();
        return hGcTypeNet;
    }

    /// <summary>
    /// Has the EventHandler signature, so it can be attached to an event; sender and e are ignored.
    /// It passes flag 1, so the global object is both closed and released. Clearing gpclAccesVM
    /// afterwards means a second call finds null and does nothing.
    /// </summary>
    internal static unsafe void FreeAccesVM(object sender, System.EventArgs e)
    {
        if (gpclAccesVM != null)
        {
            DeleteAccesVM(gpclAccesVM, 1u);
        }
        gpclAccesVM = null;
    }

    /// <summary>
    /// Always runs CloseAccesVM first. Only when bit 0 of flags is set is the memory then released,
    /// with 352 passed as the size. The returned pointer is the argument unchanged; if bit 0 was
    /// set, that memory has already been released.
    /// </summary>
    internal static unsafe void* DeleteAccesVM(CAccesVM* pAccesVM, uint flags)
    {
        CloseAccesVM(pAccesVM);
        if ((flags & 1u) != 0)
        {
            delete((void*)pAccesVM, 352u);
        }
        void* result = (void*)pAccesVM;
        return result;
    }

    /// <summary>
    /// Casts the CNetString pointer to CWString and cleans it with the wide-string routine, so the
    /// two types must share a layout at offset 0.
    /// </summary>
    internal static unsafe void FreeCWDNetString(WLangage.Runtime.CNetString* pString)
    {
        CleanString((CWString*)pString);
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the assembly is cleaned and then released, because flag
    /// 1 is passed.
    /// </summary>
    internal static unsafe void FreeCDotNetAssembly(CDotNetAssembly* pAssembly)
    {
        if (pAssembly != null)
        {
            DeleteCDotNetAssembly(pAssembly, 1u);
        }
    }

    /// <summary>
    /// Clean always runs. Bit 0 of flags decides whether the memory is also released, with 28
    /// passed as the size.
    /// </summary>
    internal static unsafe void* DeleteCDotNetAssembly(CDotNetAssembly* pAssembly, uint flags)
    {
        Clean(pAssembly);
        if ((flags & 1u) != 0)
        {
            delete((void*)pAssembly, 28u);
        }
        void* result = (void*)pAssembly;
        return result;
    }

    /// <summary>
    /// Offset 4 of the native assembly holds the GCHandle to the Assembly. Offsets 12, 16 and 20
    /// hold strings that cache FullName, ImageRuntimeVersion and Location. Each accessor fills its
    /// string only while IsEmpty reports it as empty, so reflection runs at most once per filled
    /// value, and the returned buffer belongs to the native object.
    /// </summary>
    internal static unsafe char* DotNetAssemblyCodeBase(CDotNetAssembly* pAssembly)
    {
        string location;
        System.Reflection.Assembly assemb = null;
        location = null;
        if (IsEmpty((CTString*)((nint)pAssembly + 20)) != 0)
        {
            assemb = GetAssemblyType((GcRootAssembly*)((nint)pAssembly + 4));
            location = assemb.Location;
            FromLPWSTRAssume((CTString*)((nint)pAssembly + 20), location);
        }
        char* result = PChar((CTString*)((nint)pAssembly + 20));
        return result;
    }

    /// <summary>
    /// Same lazy pattern as DotNetAssemblyCodeBase, but it fills the string at offset 12 with
    /// Assembly.FullName.
    /// </summary>
    internal static unsafe char* DotNetAssemblyFullName(CDotNetAssembly* pAssembly)
    {
        string fullName;
        System.Reflection.Assembly assemb = null;
        fullName = null;
        if (IsEmpty((CTString*)((nint)pAssembly + 12)) != 0)
        {
            assemb = GetAssemblyType((GcRootAssembly*)((nint)pAssembly + 4));
            fullName = assemb.FullName;
            FromLPWSTRAssume((CTString*)((nint)pAssembly + 12), fullName);
        }
        char* result = PChar((CTString*)((nint)pAssembly + 12));
        return result;
    }

    /// <summary>
    /// Same lazy pattern, filling the string at offset 16 with ImageRuntimeVersion, the CLR version
    /// recorded in the assembly's metadata.
    /// </summary>
    internal static unsafe char* DotNetAssemblyImageRuntimeVersion(CDotNetAssembly* pAssembly)
    {
        System.Reflection.Assembly assemblyType = null;
        if (IsEmpty((CTString*)((nint)pAssembly + 16)) != 0)
        {
            assemblyType = GetAssemblyType((GcRootAssembly*)((nint)pAssembly + 4));
            FromLPWSTRAssume((CTString*)((nint)pAssembly + 16), assemblyType.ImageRuntimeVersion);
        }
        char* result = PChar((CTString*)((nint)pAssembly + 16));
        return result;
    }

    /// <summary>
    /// Returns false for every assembly; the argument is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DotNetAssemblyUseObsoleteVarFile(CDotNetAssembly* pAssembly)
    {
        bool result = false;
        return result;
    }

    /// <summary>
    /// Uses the single-argument Assembly.GetType, which returns null when no type has that name
    /// instead of throwing. DotNetAssemblyCheckClass relies on that null.
    /// </summary>
    internal static unsafe System.Type DotNetAssemblyGetType(CDotNetAssembly* pAssembly, char* pszTypeName)
    {
        System.Type type = GetAssembly((GcRootAssembly*)((nint)pAssembly + 4)).GetType(new string(pszTypeName));
        return type;
    }

    /// <summary>
    /// Returns 1 when the assembly defines the named type and 0 otherwise.
    /// </summary>
    internal static unsafe int DotNetAssemblyCheckClass(CDotNetAssembly* pAssembly, char* pszTypeName)
    {
        int result = ((DotNetAssemblyGetType(pAssembly, pszTypeName) != null) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// GetModuleType and GetObject(GcRootModuleArray*) have identical bodies and can be used
    /// interchangeably on the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.Module[] GetModuleType(GcRootModuleArray* hGcModInfo)
    {
        System.Reflection.Module[] result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcModInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.Module[])gCHandle.Target;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.Module[] GetObject(GcRootModuleArray* hGcObjectModuleInfo)
    {
        System.Reflection.Module[] result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectModuleInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.Module[])gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Replaces the handle's target in place without allocating or freeing anything. The slot must
    /// already hold a live handle from CreateObject.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootModuleArray* SetObject(GcRootModuleArray* hGcObjectModuleInfo, System.Reflection.Module[] value)
    {
        GcRootModuleArray* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectModuleInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcObjectModuleInfo;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeObject(GcRootModuleArray* hGcObjectModuleInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectModuleInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcObjectModuleInfo = 0;
    }

    /// <summary>
    /// Allocates a handle that keeps the Module array alive until FreeObject(GcRootModuleArray*),
    /// and stores the handle value in the native slot.
    /// </summary>
    internal static unsafe GcRootModuleArray* CreateObject(GcRootModuleArray* hGcObjectModuleInfo, System.Reflection.Module[] pModuleInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(pModuleInfo);
        *(int*)hGcObjectModuleInfo = (int)value.ToPointer();
        return hGcObjectModuleInfo;
    }

    /// <summary>
    /// GetAssembly and GetAssemblyType read the same kind of slot in the same way. The accessors
    /// above use both of them on the handle at offset 4 of the native assembly.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.Assembly GetAssembly(GcRootAssembly* hGcAssemblyInfo)
    {
        System.Reflection.Assembly result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcAssemblyInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.Assembly)gCHandle.Target;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.Assembly GetAssemblyType(GcRootAssembly* hGcAssemblyType)
    {
        System.Reflection.Assembly result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcAssemblyType);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.Assembly)gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Swaps in a new Assembly on the existing handle. The native object keeps the same slot value,
    /// so no Free and Create cycle is needed.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootAssembly* SetAssembly(GcRootAssembly* hGcAssemblyInfo, System.Reflection.Assembly value)
    {
        GcRootAssembly* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcAssemblyInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcAssemblyInfo;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAssembly(GcRootAssembly* hGcAssemblyInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcAssemblyInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcAssemblyInfo = 0;
    }

    /// <summary>
    /// Allocates a handle whose target is null, so the slot is valid before any assembly is known.
    /// SetAssembly fills it later, and FreeAssembly must eventually release it. The other Create...
    /// methods that take no object follow the same create-empty, then set, then free order.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootAssembly* CreateAssemblyInfo(GcRootAssembly* hGcAssemblyInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcAssemblyInfo = (int)value.ToPointer();
        return hGcAssemblyInfo;
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the constructor wrapper is cleaned and released, with
    /// 16 passed as the size.
    /// </summary>
    internal static unsafe void FreeConstructor(CDotNetConstructor* pConstructor)
    {
        if (pConstructor != null)
        {
            DeleteConstructor(pConstructor, 1u);
        }
    }

    internal static unsafe void* DeleteConstructor(CDotNetConstructor* pConstructor, uint flags)
    {
        Clean(pConstructor);
        if ((flags & 1u) != 0)
        {
            delete((void*)pConstructor, 16u);
        }
        void* result = (void*)pConstructor;
        return result;
    }

    /// <summary>
    /// Copies the key into the string at offset 8, then stores at offset 12 a pointer to the
    /// character just after the first '('. Characters are 2 bytes, so the byte offset is (index +
    /// 1) * 2. For example, with key "Init(int)" the '(' is at index 4, the offset is 10 bytes, and
    /// the stored pointer reaches "int)". Because it points into the string's own buffer, it is
    /// only valid until that string is assigned again.
    /// </summary>
    internal static unsafe void InitConstructor(CDotNetConstructor* pDotNetConstructor, char* pszKey)
    {
        Assign((CTString*)((nint)pDotNetConstructor + 8), pszKey);
        int index = IndexOf((CTString*)((nint)pDotNetConstructor + 8), '(');
        *(int*)((nint)pDotNetConstructor + 12) = (int)((nint)ToStr((CTString*)((nint)pDotNetConstructor + 8)) + (index + 1) * 2);
    }

    /// <summary>
    /// Reads the ConstructorInfo through the handle at offset 4. The Is... helpers below read the
    /// same handle and return 1 or 0 instead of bool, for native callers.
    /// </summary>
    internal static unsafe int GetParameterCount(CDotNetConstructor* pDotNetConstructor)
    {
        int result = GetConstructorType((GcRootConstructorInfo*)((nint)pDotNetConstructor + 4)).GetParameters().Length;
        return result;
    }

    internal static unsafe int IsVirtual(CDotNetConstructor* pDotNetConstructor)
    {
        int result = ((GetConstructorType((GcRootConstructorInfo*)((nint)pDotNetConstructor + 4)).IsVirtual) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// Returns 1 only for a static constructor (type initializer), since instance constructors are
    /// never static.
    /// </summary>
    internal static unsafe int IsStatic(CDotNetConstructor* pDotNetConstructor)
    {
        int result = ((GetConstructorType((GcRootConstructorInfo*)((nint)pDotNetConstructor + 4)).IsStatic) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsPrivate(CDotNetConstructor* pDotNetConstructor)
    {
        int result = ((GetConstructorType((GcRootConstructorInfo*)((nint)pDotNetConstructor + 4)).IsPrivate) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsPublic(CDotNetConstructor* pDotNetConstructor)
    {
        int result = ((GetConstructorType((GcRootConstructorInfo*)((nint)pDotNetConstructor + 4)).IsPublic) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsConstructor(CDotNetConstructor* pDotNetConstructor)
    {
        int result = ((GetConstructorType((GcRootConstructorInfo*)((nint)pDotNetConstructor + 4)).IsConstructor) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// GetConstructorType and GetConstructorInfo read the slot the same way.
    /// DotNetConstructorGetConstructorInfo uses the second and the Is... helpers use the first.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.ConstructorInfo GetConstructorType(GcRootConstructorInfo* hGcObjectConstructorInfo)
    {
        System.Reflection.ConstructorInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectConstructorInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.ConstructorInfo)gCHandle.Target;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe GcRootConstructorInfo* SetConstructorType(GcRootConstructorInfo* hGcObjectConstructorInfo, System.Reflection.ConstructorInfo value)
    {
        GcRootConstructorInfo* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectConstructorInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcObjectConstructorInfo;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeConstructorInfo(GcRootConstructorInfo* hGcObjectConstructorInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectConstructorInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcObjectConstructorInfo = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootConstructorInfo* CreateConstructorInfo(GcRootConstructorInfo* hGcObjectConstructorInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcObjectConstructorInfo = (int)value.ToPointer();
        return hGcObjectConstructorInfo;
    }

    /// <summary>
    /// These three getters ignore their argument and return fixed numbers: 5, 3 and 20.
    /// </summary>
    internal static unsafe uint DotNetExecutionGetCodeCode(CDotNetExecution* pExecution)
    {
        uint result = 5u;
        return result;
    }

    internal static unsafe uint DotNetExecutionGetVersionMinor(CDotNetExecution* pExecution)
    {
        uint result = 3u;
        return result;
    }

    internal static unsafe int DotNetExecutionGetCodeVersion(CDotNetExecution* pExecution)
    {
        int result = 20;
        return result;
    }

    /// <summary>
    /// QueryInterface here returns its argument unchanged and its result is discarded. The caller
    /// gets back the same pointer, so both interface views of the execution object share one
    /// address.
    /// </summary>
    internal static unsafe IDotNetExecution* DotNetExecutionConvertIDotNetExecutionToIStdVersion(IDotNetExecution* pExecution)
    {
        QueryInterface((IStdVersion*)pExecution);
        return pExecution;
    }

    internal static unsafe IStdVersion* QueryInterface(IStdVersion* pVersion)
    {
        return pVersion;
    }

    /// <summary>
    /// Casts each interface pointer straight to CDotNetInstance* without adjusting it, so the
    /// interface must sit at offset 0 of the instance. The operator wrappers below make the same
    /// assumption, and pExecution is not used.
    /// </summary>
    internal static unsafe int DotNetExecutionNetInstanceCompare(CDotNetExecution* pExecution, IDotNetInstance* piObj1, IDotNetInstance* piObj2)
    {
        int result = NetInstanceCompare((CDotNetInstance*)piObj1, (CDotNetInstance*)piObj2);
        return result;
    }

    internal static unsafe IDotNetInstance* DotNetExecutionNetInstanceOperatorPlus(CDotNetExecution* pExecution, IDotNetInstance* piObj1, IDotNetInstance* piObj2, STOperationDotNet* pstOperation)
    {
        IDotNetInstance* result = (IDotNetInstance*)NetInstanceOperatorPlus((CDotNetInstance*)piObj1, (CDotNetInstance*)piObj2, pstOperation);
        return result;
    }

    internal static unsafe IDotNetInstance* DotNetExecutionNetInstanceOperatorMinus(CDotNetExecution* pExecution, IDotNetInstance* piObj1, IDotNetInstance* piObj2, STOperationDotNet* pstOperation)
    {
        IDotNetInstance* result = (IDotNetInstance*)NetInstanceOperatorMinus((CDotNetInstance*)piObj1, (CDotNetInstance*)piObj2, pstOperation);
        return result;
    }

    internal static unsafe IDotNetInstance* DotNetExecutionNetInstanceOperatorTimes(CDotNetExecution* pExecution, IDotNetInstance* piObj1, IDotNetInstance* piObj2, STOperationDotNet* pstOperation)
    {
        IDotNetInstance* result = (IDotNetInstance*)NetInstanceOperatorTimes((CDotNetInstance*)piObj1, (CDotNetInstance*)piObj2, pstOperation);
        return result;
    }

    internal static unsafe IDotNetInstance* DotNetExecutionNetInstanceOperatorUnaryMinus(CDotNetExecution* pExecution, IDotNetInstance* piObj, STOperationDotNet* pstOperation)
    {
        IDotNetInstance* result = (IDotNetInstance*)NetInstanceUnaryMinus((CDotNetInstance*)piObj, pstOperation);
        return result;
    }

    /// <summary>
    /// Passes nValeur through as a pointer, so the callee can read it, write it, or both. The int
    /// result comes straight from NetInstanceOperatorStar.
    /// </summary>
    internal static unsafe int DotNetExecutionNetInstanceOperatorStar(CDotNetExecution* pExecution, IDotNetInstance* piObjet, int* nValeur, STOperationDotNet* pstOperation)
    {
        int result = NetInstanceOperatorStar((CDotNetInstance*)piObjet, nValeur, pstOperation);
        return result;
    }

    /// <summary>
    /// Converts the managed object behind the instance directly into the stack level.
    /// GetTypeFromObject receives the VM pointer from offset 4 and the error object from offset 8
    /// of the operation, writes the value into pclPile, and sets the int at offset 28. The type
    /// storage at offset 20 is then switched to the returned code. Only code 72, the fallback for
    /// unmapped types, is reported as impossible.
    /// </summary>
    internal static unsafe IDotNetExecution.EConversion DotNetExecutionConvertIDotNetToWLangage(CDotNetExecution* pExecution, IDotNetInstance* piObjet, CSLevel* pclPile, STOperationDotNet* pstOperation)
    {
        ushort aTypeFromObjectAndType = GetTypeFromObject(GetGcObject((CDotNetInstance*)piObjet), *(IVMExterne**)((nint)pstOperation + 4), *(CXError**)((nint)pstOperation + 8), (void*)pclPile, (int*)((nint)pclPile + 28));
        ChangeType((CTypeCommun*)((nint)pclPile + 20), aTypeFromObjectAndType);
        IDotNetExecution.EConversion result = ((aTypeFromObjectAndType == 72) ? IDotNetExecution.EConversion.eConversionImpossible : IDotNetExecution.EConversion.eConversionPossible);
        return result;
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the field wrapper is cleaned and then released with
    /// size 20.
    /// </summary>
    internal static unsafe void FreeField(CDotNetField* pField)
    {
        if (pField != null)
        {
            DeleteField(pField, 1u);
        }
    }

    internal static unsafe void* DeleteField(CDotNetField* pField, uint flags)
    {
        Clean(pField);
        if ((flags & 1u) != 0)
        {
            delete((void*)pField, 20u);
        }
        void* result = (void*)pField;
        return result;
    }

    /// <summary>
    /// These helpers read the FieldInfo through the handle at offset 4 of the native field and
    /// return 1 or 0.
    /// </summary>
    internal static unsafe int IsStatic(CDotNetField* pDotNetField)
    {
        int result = ((GetFieldInfo((GcRootFieldInfo*)((nint)pDotNetField + 4)).IsStatic) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsPrivate(CDotNetField* pDotNetField)
    {
        int result = ((GetFieldInfo((GcRootFieldInfo*)((nint)pDotNetField + 4)).IsPrivate) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsPublic(CDotNetField* pDotNetField)
    {
        int result = ((GetFieldInfo((GcRootFieldInfo*)((nint)pDotNetField + 4)).IsPublic) ? 1 : 0);
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.FieldInfo GetFieldInfo(GcRootFieldInfo* hGcObjectFieldInfo)
    {
        System.Reflection.FieldInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectFieldInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.FieldInfo)gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Changes the FieldInfo target on the existing handle. The slot must come from
    /// CreateObject(GcRootFieldInfo*) and must not have been freed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe GcRootFieldInfo* SetObject(GcRootFieldInfo* hGcObjectFieldInfo, System.Reflection.FieldInfo value)
    {
        GcRootFieldInfo* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectFieldInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcObjectFieldInfo;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObject(GcRootFieldInfo* hGcObjectFieldInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectFieldInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcObjectFieldInfo = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootFieldInfo* CreateObject(GcRootFieldInfo* hGcObjectFieldInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcObjectFieldInfo = (int)value.ToPointer();
        return hGcObjectFieldInfo;
    }

    /// <summary>
    /// Treats the start of the info item as its name string and returns that string's buffer.
    /// Unlike DotNetAssemblyInfoFullName, it does not call Initialize first.
    /// </summary>
    internal static unsafe char* DotNetAssemblyInfoName(CDotNetFinder.CAssemblyInfo* pAssemblyInfo)
    {
        char* result = PChar((CTString*)pAssemblyInfo);
        return result;
    }

    /// <summary>
    /// The finder keeps its list of assembly-info pointers at offset 4. The count, the index
    /// accessors and DotNetFinderClean all go through that list.
    /// </summary>
    internal static unsafe int DotNetFinderGetAssemblyCount(CDotNetFinder* pFinder)
    {
        int count = GetNbrElem((CTableauDeBuffer*)((nint)pFinder + 4));
        return count;
    }

    /// <summary>
    /// Returns the string at offset 0 of the indexed item, through DotNetAssemblyInfoName. nIndex
    /// is not range-checked here.
    /// </summary>
    internal static unsafe char* DotNetFinderGetAssemblyCodeBase(CDotNetFinder* pFinder, int nIndex)
    {
        char* result = DotNetAssemblyInfoName(*GetAssemblyInfoItem((AssemblyInfoMap*)((nint)pFinder + 4), nIndex));
        return result;
    }

    internal static unsafe char* DotNetFinderGetAssemblyFullName(CDotNetFinder* pFinder, int nIndex)
    {
        char* result = DotNetAssemblyInfoFullName(*GetAssemblyInfoItem((AssemblyInfoMap*)((nint)pFinder + 4), nIndex));
        return result;
    }

    /// <summary>
    /// Forwards to DotNetAssemblyInfoGetVersion on the indexed item; nVer selects which of its ints
    /// is returned.
    /// </summary>
    internal static unsafe int DotNetFinderGetAssemblyType(CDotNetFinder* pFinder, int nIndex, int nVer)
    {
        int result = DotNetAssemblyInfoGetVersion(*GetAssemblyInfoItem((AssemblyInfoMap*)((nint)pFinder + 4), nIndex), nVer);
        return result;
    }

    /// <summary>
    /// The table pointer is reinterpreted as the map, and then as the buffer array, so all three
    /// types must share a layout at offset 0.
    /// </summary>
    internal static unsafe void FreeCDotNetFinder(AssemblyInfoTable* pTable)
    {
        CleanAssemblyInfoMap((AssemblyInfoMap*)pTable);
    }

    internal static unsafe void CleanAssemblyInfoMap(AssemblyInfoMap* pMap)
    {
        CleanBuffer((CTableauDeBuffer*)pMap);
    }

    /// <summary>
    /// Calls Initialize before reading, so the full-name string at offset 4 is filled on first use,
    /// and repeat calls rely on Initialize to avoid redoing the work.
    /// </summary>
    internal static unsafe char* DotNetAssemblyInfoFullName(CDotNetFinder.CAssemblyInfo* pAssemblyInfo)
    {
        Initialize(pAssemblyInfo);
        char* result = PChar((CTString*)((nint)pAssemblyInfo + 4));
        return result;
    }

    /// <summary>
    /// Reads int number nVer from the array that starts at offset 8. For example, nVer 2 reads
    /// offset 8 + 2 * 4 = 16. The item is released with size 24, so only nVer 0 to 3 (offsets 8 to
    /// 20) stay inside it, and nothing here checks that range.
    /// </summary>
    internal static unsafe int DotNetAssemblyInfoGetVersion(CDotNetFinder.CAssemblyInfo* pAssemblyInfo, int nVer)
    {
        Initialize(pAssemblyInfo);
        int result = *(int*)((nint)pAssemblyInfo + 8 + nVer * 4);
        return result;
    }

    /// <summary>
    /// Deletes every non-null item and then empties the list with RemoveAll. The count is read
    /// again on each pass, and that is correct here because deleting items does not change the list
    /// until RemoveAll runs.
    /// </summary>
    internal static unsafe void DotNetFinderClean(CDotNetFinder* pFinder)
    {
        for (int num = 0; num < GetNbrElem((CTableauDeBuffer*)((nint)pFinder + 4)); num++)
        {
            CDotNetFinder.CAssemblyInfo* item = *GetAssemblyInfoItem((AssemblyInfoMap*)((nint)pFinder + 4), num);
            if (item != null)
            {
                DotNetAssemblyInfoDelete(item, 1u);
            }
        }
        RemoveAll((CTableauDeBuffer*)((nint)pFinder + 4));
    }

    /// <summary>
    /// DotNetAssemblyInfoClean always runs; bit 0 of flags also releases the 24-byte block.
    /// </summary>
    internal static unsafe void* DotNetAssemblyInfoDelete(CDotNetFinder.CAssemblyInfo* pAssemblyInfo, uint flags)
    {
        DotNetAssemblyInfoClean(pAssemblyInfo);
        if ((flags & 1u) != 0)
        {
            delete((void*)pAssemblyInfo, 24u);
        }
        void* result = (void*)pAssemblyInfo;
        return result;
    }

    /// <summary>
    /// Runs the CTString destructor on the start of the format object, which therefore must begin
    /// with a CTString.
    /// </summary>
    internal static unsafe void CreateQualifiedClassName(CTStringFormat* pFormat)
    {
        DestructTString((CTString*)pFormat);
    }

    /// <summary>
    /// Always returns 1. Whatever Initialize reports or throws is not turned into a 0 result, so an
    /// exception propagates to the caller.
    /// </summary>
    internal static unsafe int InitializeDotNetFinder(CDotNetFinder* pFinder, char* pszDir)
    {
        Initialize(pFinder, ToString(pszDir), false, true);
        int result = 1;
        return result;
    }

    /// <summary>
    /// Sets the target of the handle at offset 12 to null, leaving the handle itself allocated.
    /// Always returns 1, and pstOperation is not read.
    /// </summary>
    internal static unsafe int InitCDotNetInstance(CDotNetInstance* pInstance, STOperationDotNet* pstOperation)
    {
        SetObject((GcRootObject*)((nint)pInstance + 12), null);
        int result = 1;
        return result;
    }

    /// <summary>
    /// Counts one more reference on the counter at offset 4 and returns the same address as the
    /// interface pointer, so the interface sits at offset 0 of the instance.
    /// </summary>
    internal static unsafe IDotNetInstance* AddRefIDotNetInstance(CDotNetInstance* pInstance)
    {
        NewAddRef((CAddRefReleaseNoCheck*)((nint)pInstance + 4));
        IDotNetInstance* result = (IDotNetInstance*)pInstance;
        return result;
    }

    /// <summary>
    /// Stores the new target in the existing handle. The slot value stays the same, so native code
    /// holding the slot needs no update.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootObject* SetObject(GcRootObject* hGcObject, object value)
    {
        GcRootObject* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObject);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcObject;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObject(GcRootObject* hGcObject)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObject);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcObject = 0;
    }

    /// <summary>
    /// Creates the handle with a null target so InitCDotNetInstance and SetObject have a valid slot
    /// to write to. FreeObject(GcRootObject*) must release it later.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootObject* CreateObject(GcRootObject* hGcObject)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcObject = (int)value.ToPointer();
        return hGcObject;
    }

    /// <summary>
    /// Reads the Type handle at offset 12 of the pointer it is given. The CDotNetType accessors
    /// further down receive a pointer 8 bytes into the object and read -8 + 12; this one adds 12
    /// directly, so it expects the object's start.
    /// </summary>
    internal static unsafe System.Type GetTypeNetFromDotNetType(CDotNetType* pType)
    {
        System.Type typeOfNet = GetTypeOfNet((GcRootType*)((nint)pType + 12));
        return typeOfNet;
    }

    /// <summary>
    /// Returns the string at offset 24 of the assembly object through ToStr.
    /// </summary>
    internal static unsafe char* DotNetLoaderGetAssemblyCodeBase(CDotNetAssembly* pAssembly)
    {
        char* result = ToStr((CTString*)((nint)pAssembly + 24));
        return result;
    }

    /// <summary>
    /// Deletes, with release, every non-null name from the list at offset 32, then every non-null
    /// assembly from the list at offset 4, and finally empties the assembly list with RemoveAll.
    /// Each count is read once, before its loop starts.
    /// </summary>
    internal static unsafe void FreeCDotNetLoader(CDotNetLoader* pLoader)
    {
        int nameCount = GetNbrElem((CTableauDeBuffer*)((nint)pLoader + 32));
        for (int num = 0; num < nameCount; num++)
        {
            CDotNetLoader.STNomAssemblage* item = *GetAssemblyNameItem((AssemblyNameMap*)((nint)pLoader + 32), num);
            if (item != null)
            {
                DotNetAssemblyNameDelete(item, 1u);
            }
        }
        GetNbrElem((CTableauDeBuffer*)((nint)pLoader + 32));
        int assemblyCount = GetNbrElem((CTableauDeBuffer*)((nint)pLoader + 4));
        for (int num2 = 0; num2 < assemblyCount; num2++)
        {
            CDotNetAssembly* item2 = *GetAssemblyItem((AssemblyMap*)((nint)pLoader + 4), num2);
            if (item2 != null)
            {
                DeleteCDotNetAssembly(item2, 1u);
            }
        }
        RemoveAll((CTableauDeBuffer*)((nint)pLoader + 4));
    }

    /// <summary>
    /// Runs DotNetAssemblyNameClean, which destroys the string at offset 0; bit 0 of flags also
    /// releases the 8-byte block.
    /// </summary>
    internal static unsafe void* DotNetAssemblyNameDelete(CDotNetLoader.STNomAssemblage* pName, uint flags)
    {
        DotNetAssemblyNameClean(pName);
        if ((flags & 1u) != 0)
        {
            delete((void*)pName, 8u);
        }
        void* result = (void*)pName;
        return result;
    }

    internal static unsafe void DotNetAssemblyNameClean(CDotNetLoader.STNomAssemblage* pName)
    {
        DestructTString((CTString*)pName);
    }

    /// <summary>
    /// Clears the error before loading, so a successful load does not leave an earlier error
    /// behind. The two loaders that follow do the same before their own internal call.
    /// </summary>
    internal static unsafe IDotNetAssembly* CDotNetLoader_LoadAssemblyFromFile(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur)
    {
        CleanError(pclErreur);
        IDotNetAssembly* result = (IDotNetAssembly*)LoadAssemblyFromFileInternal(pLoader, pszFileName, pclErreur);
        return result;
    }

    internal static unsafe IDotNetAssembly* CDotNetLoader_LoadAssemblyInfoFromFile(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur)
    {
        CleanError(pclErreur);
        IDotNetAssembly* result = (IDotNetAssembly*)LoadAssemblyInfoFromFileInternal(pLoader, pszFileName, pclErreur);
        return result;
    }

    internal static unsafe IDotNetAssembly* CDotNetLoader_LoadAssemblyBaseFromFile(CDotNetLoader* pLoader, char* pszFileName, CXError* pclErreur)
    {
        CleanError(pclErreur);
        IDotNetAssembly* result = (IDotNetAssembly*)LoadAssemblyBaseFromFileInternal(pLoader, pszFileName, pclErreur);
        return result;
    }

    /// <summary>
    /// Constructs the name string in place at offset 0 and returns the same pointer.
    /// DotNetAssemblyNameClean is its counterpart.
    /// </summary>
    internal static unsafe CDotNetLoader.STNomAssemblage* DotNetAssemblyNameInitalize(CDotNetLoader.STNomAssemblage* pName)
    {
        ConstructTString((CTString*)pName);
        return pName;
    }

    /// <summary>
    /// Returns 0 whatever path it is given.
    /// </summary>
    internal static unsafe int CDotNetLoader_AssemblyFile(CDotNetLoader* pLoader, char* pszFullPath)
    {
        int result = 0;
        return result;
    }

    /// <summary>
    /// Returns null whatever file name it is given, so callers always take their not-loaded path.
    /// </summary>
    internal static unsafe IDotNetAssembly* CDotNetLoader_GetLoadedAssembly(CDotNetLoader* pLoader, char* pszFileName)
    {
        IDotNetAssembly* result = null;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Type GetTypeOfNet(GcRootType* hGcTypeNet)
    {
        System.Type result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcTypeNet);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Type)gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Returns the method's key string at offset 20, the same string InitMethod assigns.
    /// </summary>
    internal static unsafe char* GetSafeTypeName(CDotNetMethod* pDotNetMethod)
    {
        char* result = PChar((CTString*)((nint)pDotNetMethod + 20));
        return result;
    }

    /// <summary>
    /// Returns the constructor's key string at offset 8, the same string InitConstructor assigns.
    /// </summary>
    internal static unsafe char* GetSafeTypeName(CDotNetConstructor* pDotNetConstructor)
    {
        char* result = PChar((CTString*)((nint)pDotNetConstructor + 8));
        return result;
    }

    internal static unsafe int DotNetLoaderGetAssemblyCount(CDotNetLoader* pLoader)
    {
        int count = GetNbrElem((CTableauDeBuffer*)((nint)pLoader + 4));
        return count;
    }

    /// <summary>
    /// nIndex is not range-checked. The item pointer is returned as the interface pointer with no
    /// adjustment.
    /// </summary>
    internal static unsafe IDotNetAssembly* DotNetLoaderGetAssembly(CDotNetLoader* pLoader, int nIndex)
    {
        IDotNetAssembly* result = (IDotNetAssembly*)*GetAssemblyItem((AssemblyMap*)((nint)pLoader + 4), nIndex);
        return result;
    }

    internal static unsafe void FreeCDotNetLoaderHmNetMethod(AssemblyTable* pTable)
    {
        CleanAssemblyMap((AssemblyMap*)pTable);
    }

    internal static unsafe void FreeCDotNetLoaderAssemblyPollNomAssem(AssemblyNameTable* pTable)
    {
        CleanAssemblyNameMap((AssemblyNameMap*)pTable);
    }

    internal static unsafe void CleanAssemblyMap(AssemblyMap* pMap)
    {
        CleanBuffer((CTableauDeBuffer*)pMap);
    }

    internal static unsafe void CleanAssemblyNameMap(AssemblyNameMap* pMap)
    {
        CleanBuffer((CTableauDeBuffer*)pMap);
    }

    /// <summary>
    /// A null pointer is ignored; otherwise the method wrapper is cleaned and released with size
    /// 28.
    /// </summary>
    internal static unsafe void FreeMethod(CDotNetMethod* pMethod)
    {
        if (pMethod != null)
        {
            DeleteMethod(pMethod, 1u);
        }
    }

    internal static unsafe void* DeleteMethod(CDotNetMethod* pMethod, uint flags)
    {
        Clean(pMethod);
        if ((flags & 1u) != 0)
        {
            delete((void*)pMethod, 28u);
        }
        void* result = (void*)pMethod;
        return result;
    }

    /// <summary>
    /// Same layout trick as InitConstructor, at other offsets: the key goes to offset 20, and
    /// offset 24 receives a pointer just past the first '('. For example, with "Add(int,int)" the
    /// '(' is at index 3, so the pointer sits 8 bytes into the buffer, at "int,int)".
    /// </summary>
    internal static unsafe void InitMethod(CDotNetMethod* pDotNetMethod, char* pszKey)
    {
        Assign((CTString*)((nint)pDotNetMethod + 20), pszKey);
        int index = IndexOf((CTString*)((nint)pDotNetMethod + 20), '(');
        *(int*)((nint)pDotNetMethod + 24) = (int)((nint)ToStr((CTString*)((nint)pDotNetMethod + 20)) + (index + 1) * 2);
    }

    /// <summary>
    /// Reads the MethodInfo through the handle at offset 4. The Is... helpers below do the same and
    /// return 1 or 0.
    /// </summary>
    internal static unsafe int GetParameterCount(CDotNetMethod* pDotNetMethod)
    {
        int result = GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).GetParameters().Length;
        return result;
    }

    internal static unsafe int IsVirtual(CDotNetMethod* pDotNetMethod)
    {
        int result = ((GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsVirtual) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsStatic(CDotNetMethod* pDotNetMethod)
    {
        int result = ((GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsStatic) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsPrivate(CDotNetMethod* pDotNetMethod)
    {
        int result = ((GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsPrivate) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsPublic(CDotNetMethod* pDotNetMethod)
    {
        int result = ((GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsPublic) ? 1 : 0);
        return result;
    }

    internal static unsafe int IsGenericMethod(CDotNetMethod* pDotNetMethod)
    {
        int result = ((GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsGenericMethod) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// Returns 0 for a non-generic method without calling GetGenericArguments. For a generic method
    /// it reads the handle a second time and returns the number of generic arguments.
    /// </summary>
    internal static unsafe int GetGenericArgumentCount(CDotNetMethod* pDotNetMethod)
    {
        int result = ((!GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsGenericMethod) ? 0 : GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).GetGenericArguments().Length);
        return result;
    }

    /// <summary>
    /// Returns 1 when ExtensionAttribute is applied, which is how C# marks extension methods.
    /// </summary>
    internal static unsafe int IsExtension(CDotNetMethod* pDotNetMethod)
    {
        int result = ((GetMethodType((GcRootMethodInfo*)((nint)pDotNetMethod + 4)).IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), inherit: true)) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// Converts the stack values into arguments, invokes the method by reflection on gcObj, and
    /// hands the result to ExportResultWL. A conversion or invocation failure is recorded through
    /// AddParameterArrayException on the error object at offset 8 of the operation, and the method
    /// returns 0. If there are stack parameters but conversion gives null, it also returns 0, but
    /// records nothing here.
    /// </summary>
    internal static unsafe int InvokeStaticMethod(char* pszTypeName, char* pszMethodName, char* pszParameters, System.Reflection.MethodInfo gcMethod, object gcObj, CSLevel* pclPile, int nNbParamPile, int bValeurRetour, STOperationDotNet* pstOperation)
    {
        object obj = null;
        object[] parameters = null;
        System.Reflection.ParameterInfo[] parameters2 = null;
        System.Exception ex = null;
        System.Exception ex2 = null;
        obj = null;
        parameters = null;
        parameters2 = gcMethod.GetParameters();
        try
        {
            parameters = ConvertWLVarToNetVar(pclPile, nNbParamPile, parameters2, pstOperation);
            int result;
            if (nNbParamPile > 0 && parameters == null)
            {
                result = 0;
                return result;
            }
        }
        catch (System.Exception ex3)
        {
            ex2 = ex3;
            AddParameterArrayException(*(CXError**)((nint)pstOperation + 8), ex2, pszTypeName, pszMethodName, pszParameters);
            return 0;
        }
        // MethodInfo.Invoke wraps any exception thrown by the called method in
        // TargetInvocationException. The object recorded in the error is therefore that wrapper,
        // and the original exception is its InnerException.
        try
        {
            obj = gcMethod.Invoke(gcObj, parameters);
        }
        catch (System.Exception ex4)
        {
            ex = ex4;
            AddParameterArrayException(*(CXError**)((nint)pstOperation + 8), ex, pszTypeName, pszMethodName, pszParameters);
            return 0;
        }
        // The converted parameters array is passed on as well as the result, so values the call
        // wrote back into ref or out parameters can be exported.
        return ExportResultWL(pszTypeName, pszMethodName, pszParameters, pstOperation, pclPile, nNbParamPile, bValeurRetour, obj, parameters, parameters2);
    }

    /// <summary>
    /// The exception methods receive a pointer 8 bytes into the object; the reference counter sits
    /// at that pointer minus 8. This wrapper adds a reference.
    /// </summary>
    internal static unsafe void FreeCDotNetExceptionIDotNetException(CDotNetException* pException)
    {
        NewAddRef((CAddRefReleaseNoCheck*)((nint)pException - 8));
    }

    /// <summary>
    /// Releases one reference on the same counter at pException - 8.
    /// </summary>
    internal static unsafe void FreeCDotNetExceptionCOMException(CDotNetException* pException)
    {
        NewRelease((CAddRefReleaseNoCheck*)((nint)pException - 8));
    }

    /// <summary>
    /// Returns pException - 4, which is pException - 12 + 8. The test maps the one input where
    /// pException - 12 is zero to null, so a null base object gives a null result instead of a
    /// small nonzero address.
    /// </summary>
    internal static unsafe void* GetExceptionCOMExceptionInternal(CDotNetException* pException)
    {
        nint result = ((nint)pException - 12 != 0) ? ((nint)pException - 12 + 8) : 0;
        return (void*)result;
    }

    /// <summary>
    /// Wraps the inner exception when there is one, and otherwise the exception itself, so callers
    /// always get an instance. The handle at pException + 8 is read up to three times.
    /// </summary>
    internal static unsafe IDotNetInstance* DotNetExceptionGetExceptionInner(CDotNetException* pException)
    {
        System.Exception value = ((GetException((GcRootException*)((nint)pException - 8 + 16)).InnerException != null) ? GetException((GcRootException*)((nint)pException - 8 + 16)).InnerException : GetExceptionObject((GcRootException*)((nint)pException - 8 + 16)));
        IDotNetInstance* result = CreateDotNetInstance(value);
        return result;
    }

    internal static unsafe IDotNetInstance* DotNetExceptionGetException(CDotNetException* pException)
    {
        IDotNetInstance* result = CreateDotNetInstance(GetExceptionObject((GcRootException*)((nint)pException - 8 + 16)));
        return result;
    }

    /// <summary>
    /// GetException and GetExceptionObject have identical bodies and read the handle the same way.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Exception GetException(GcRootException* hGcException)
    {
        System.Exception result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcException);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Exception)gCHandle.Target;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Exception GetExceptionObject(GcRootException* hGcException)
    {
        System.Exception result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcException);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Exception)gCHandle.Target;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootException* SetObject(GcRootException* hGcException, System.Exception value)
    {
        GcRootException* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcException);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcException;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeObject(GcRootException* hGcException)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcException);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcException = 0;
    }

    /// <summary>
    /// Creates the handle with a null target so SetObject(GcRootException*) can store the exception
    /// later.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootException* CreateObject(GcRootException* hGcException)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcException = (int)value.ToPointer();
        return hGcException;
    }

    /// <summary>
    /// GetMethodType and GetMethodInfo are identical readers of the MethodInfo handle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.MethodInfo GetMethodType(GcRootMethodInfo* hGcMethodInfo)
    {
        System.Reflection.MethodInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.MethodInfo)gCHandle.Target;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.MethodInfo GetMethodInfo(GcRootMethodInfo* hGcMethodInfo)
    {
        System.Reflection.MethodInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.MethodInfo)gCHandle.Target;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe GcRootMethodInfo* SetMethodInfo(GcRootMethodInfo* hGcMethodInfo, System.Reflection.MethodInfo value)
    {
        GcRootMethodInfo* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcMethodInfo;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObject(GcRootMethodInfo* hGcMethodInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcMethodInfo = 0;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootMethodInfo* CreateObject(GcRootMethodInfo* hGcMethodInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcMethodInfo = (int)value.ToPointer();
        return hGcMethodInfo;
    }

    /// <summary>
    /// A null pointer is ignored; otherwise the module wrapper is cleaned and released with size
    /// 12.
    /// </summary>
    internal static unsafe void FreeModule(CDotNetModule* pModule)
    {
        if (pModule != null)
        {
            DeleteModule(pModule, 1u);
        }
    }

    internal static unsafe void* DeleteModule(CDotNetModule* pModule, uint flags)
    {
        Clean(pModule);
        if ((flags & 1u) != 0)
        {
            delete((void*)pModule, 12u);
        }
        void* result = (void*)pModule;
        return result;
    }

    /// <summary>
    /// Fills the string at offset 8 with Module.Name while IsEmpty reports it as empty, then
    /// returns its buffer. Module.Name is the file name only, without a directory.
    /// </summary>
    internal static unsafe char* DotNetModuleGetName(CDotNetModule* pModule)
    {
        if (IsEmpty((CTString*)((nint)pModule + 8)) != 0)
        {
            FromLPWSTRAssume((CTString*)((nint)pModule + 8), GetModuleInfo((GcRootModule*)((nint)pModule + 4)).Name);
        }
        char* result = PChar((CTString*)((nint)pModule + 8));
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.Module GetModuleInfo(GcRootModule* hGcModuleInfo)
    {
        System.Reflection.Module result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcModuleInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.Module)gCHandle.Target;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootModule* SetModuleInfo(GcRootModule* hGcModuleInfo, System.Reflection.Module value)
    {
        GcRootModule* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcModuleInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcModuleInfo;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeObject(GcRootModule* hGcModuleInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcModuleInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcModuleInfo = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootModule* CreateObject(GcRootModule* hGcModuleInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcModuleInfo = (int)value.ToPointer();
        return hGcModuleInfo;
    }

    /// <summary>
    /// A null pointer is ignored; otherwise the parameter wrapper is cleared and released with size
    /// 20.
    /// </summary>
    internal static unsafe void FreeParameter(CDotNetParameter* pParameter)
    {
        if (pParameter != null)
        {
            DeleteParameter(pParameter, 1u);
        }
    }

    internal static unsafe void* DeleteParameter(CDotNetParameter* pParameter, uint flags)
    {
        ClearParameter(pParameter);
        if ((flags & 1u) != 0)
        {
            delete((void*)pParameter, 20u);
        }
        void* result = (void*)pParameter;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.ParameterInfo GetParameter(GcRootParameterInfo* hGcParamInfo)
    {
        System.Reflection.ParameterInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcParamInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.ParameterInfo)gCHandle.Target;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootParameterInfo* SetParameter(GcRootParameterInfo* hGcParamInfo, System.Reflection.ParameterInfo value)
    {
        GcRootParameterInfo* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcParamInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcParamInfo;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeParameterInfo(GcRootParameterInfo* hGcParamInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcParamInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcParamInfo = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootParameterInfo* CreateParameterInfo(GcRootParameterInfo* hGcParamInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcParamInfo = (int)value.ToPointer();
        return hGcParamInfo;
    }

    /// <summary>
    /// A null pointer is ignored; otherwise the property wrapper is cleaned and released with size
    /// 20.
    /// </summary>
    internal static unsafe void FreeProperty(CDotNetProperty* pProperty)
    {
        if (pProperty != null)
        {
            DeleteProperty(pProperty, 1u);
        }
    }

    internal static unsafe void* DeleteProperty(CDotNetProperty* pProperty, uint flags)
    {
        Clean(pProperty);
        if ((flags & 1u) != 0)
        {
            delete((void*)pProperty, 20u);
        }
        void* result = (void*)pProperty;
        return result;
    }

    /// <summary>
    /// Reads the PropertyInfo through the handle at offset 4. CanRead and CanWrite report whether
    /// get and set accessors exist, not whether they are public.
    /// </summary>
    internal static unsafe int CanRead(CDotNetProperty* pProperty)
    {
        int result = ((GetRuntimePropertyInfo((GcRootPropertyInfo*)((nint)pProperty + 4)).CanRead) ? 1 : 0);
        return result;
    }

    internal static unsafe int CanWrite(CDotNetProperty* pProperty)
    {
        int result = ((GetRuntimePropertyInfo((GcRootPropertyInfo*)((nint)pProperty + 4)).CanWrite) ? 1 : 0);
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.PropertyInfo GetRuntimePropertyInfo(GcRootPropertyInfo* hGcObjectPropertyInfo)
    {
        System.Reflection.PropertyInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectPropertyInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.PropertyInfo)gCHandle.Target;
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootPropertyInfo* SetPropertyInfo(GcRootPropertyInfo* hGcObjectPropertyInfo, System.Reflection.PropertyInfo value)
    {
        GcRootPropertyInfo* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectPropertyInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcObjectPropertyInfo;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeObject(GcRootPropertyInfo* hGcObjectPropertyInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectPropertyInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcObjectPropertyInfo = 0;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootPropertyInfo* CreateObject(GcRootPropertyInfo* hGcObjectPropertyInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcObjectPropertyInfo = (int)value.ToPointer();
        return hGcObjectPropertyInfo;
    }

    /// <summary>
    /// Returns the name string at offset 16 of the stream wrapper.
    /// </summary>
    internal static unsafe char* DotNetStreamGetName(CDotNetStream* pStream)
    {
        char* result = PChar((CTString*)((nint)pStream + 16));
        return result;
    }

    /// <summary>
    /// Does nothing; resetting leaves the managed stream's position and content as they are.
    /// </summary>
    internal static unsafe void DotNetStreamReset(CDotNetStream* pStream)
    {
    }

    /// <summary>
    /// Reports eNONE for every stream, whatever the managed stream's CanRead or CanWrite says.
    /// </summary>
    internal static unsafe IXStream.eACCESS DotNetStreamGetAccess(CDotNetStream* pStream)
    {
        IXStream.eACCESS result = IXStream.eACCESS.eNONE;
        return result;
    }

    /// <summary>
    /// Maps the seek mode and moves the managed stream held at offset 12. It returns 1 after any
    /// seek that does not throw; Stream.Seek throws for streams that cannot seek, so failures reach
    /// the caller as exceptions rather than a 0 result.
    /// </summary>
    internal static unsafe int DotNetManagerSeek(CDotNetStream* pStream, long oOffset, IXStream.eSEEK eMethod)
    {
        System.IO.SeekOrigin origin = DotNetManagerMethodSeek(eMethod);
        GetStream((GcRootStream*)((nint)pStream + 12)).Seek(oOffset, origin);
        int result = 1;
        return result;
    }

    internal static unsafe long DotNetStreamGetPosition(CDotNetStream* pStream)
    {
        long position = GetStream((GcRootStream*)((nint)pStream + 12)).Position;
        return position;
    }

    internal static unsafe long DotNetStreamGetSize(CDotNetStream* pStream)
    {
        long length = GetStream((GcRootStream*)((nint)pStream + 12)).Length;
        return length;
    }

    /// <summary>
    /// Returns the same Stream.Length as DotNetStreamGetSize, so the logical and physical sizes are
    /// always reported as equal.
    /// </summary>
    internal static unsafe long DotNetStreamGetPhysicalSize(CDotNetStream* pStream)
    {
        long length = GetStream((GcRootStream*)((nint)pStream + 12)).Length;
        return length;
    }

    /// <summary>
    /// Unknown modes fall back to Begin, so an out-of-range value treats the offset as absolute.
    /// </summary>
    internal static System.IO.SeekOrigin DotNetManagerMethodSeek(IXStream.eSEEK eMethod)
    {
        System.IO.SeekOrigin result;
        switch (eMethod)
        {
        case IXStream.eSEEK.eSET:
            result = System.IO.SeekOrigin.Begin;
            break;
        case IXStream.eSEEK.eCUR:
            result = System.IO.SeekOrigin.Current;
            break;
        case IXStream.eSEEK.eEND:
            result = System.IO.SeekOrigin.End;
            break;
        default:
            result = System.IO.SeekOrigin.Begin;
            break;
        }
        return result;
    }

    /// <summary>
    /// Reads the Stream from its handle. The stream accessors above call this on offset 12 each
    /// time and keep no managed reference of their own.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.IO.Stream GetStream(GcRootStream* hGcStreamInfo)
    {
        System.IO.Stream result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcStreamInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.IO.Stream)gCHandle.Target;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe GcRootStream* SetObject(GcRootStream* hGcStreamInfo, System.IO.Stream value)
    {
        GcRootStream* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcStreamInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcStreamInfo;
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeObject(GcRootStream* hGcStreamInfo)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)hGcStreamInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)hGcStreamInfo = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootStream* CreateObject(GcRootStream* hGcStreamInfo)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)hGcStreamInfo = (int)value.ToPointer();
        return hGcStreamInfo;
    }

    /// <summary>
    /// Reads the constructor handle at offset 4, the same slot the Is... helpers use through
    /// GetConstructorType.
    /// </summary>
    internal static unsafe System.Reflection.ConstructorInfo DotNetConstructorGetConstructorInfo(CDotNetConstructor* pConstructor)
    {
        System.Reflection.ConstructorInfo constructorType = GetConstructorInfo((GcRootConstructorInfo*)((nint)pConstructor + 4));
        return constructorType;
    }

    /// <summary>
    /// Adds a reference on the counter 8 bytes before the type pointer.
    /// </summary>
    internal static unsafe void FreeCDotNetType(CDotNetType* pType)
    {
        NewAddRef((CAddRefReleaseNoCheck*)((nint)pType - 8));
    }

    /// <summary>
    /// Releases a reference on the same counter at pType - 8.
    /// </summary>
    internal static unsafe void FreeCDotNetTypeANewTypeNet(CDotNetType* pType)
    {
        NewRelease((CAddRefReleaseNoCheck*)((nint)pType - 8));
    }

    /// <summary>
    /// The CDotNetType accessors from here on receive a pointer 8 bytes into the object. pType - 8
    /// + 12 is therefore the object's offset 12, which holds the Type handle.
    /// </summary>
    internal static unsafe int IsGeneric(CDotNetType* pType)
    {
        int result = ((GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).IsGenericType) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// Returns 0 for a non-generic type without calling GetGenericArguments. An open generic type
    /// reports its type parameters and a closed one its type arguments.
    /// </summary>
    internal static unsafe int GetGenericArgumentCount(CDotNetType* pType)
    {
        int result = ((!GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).IsGenericType) ? 0 : GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).GetGenericArguments().Length);
        return result;
    }

    /// <summary>
    /// Builds the full class name into the wide string at object offset 16 the first time, while it
    /// is empty, and afterwards returns the cached buffer. The buffer belongs to the native object.
    /// </summary>
    internal static unsafe char* GetFullName(CDotNetType* pcsld)
    {
        if (IsStringEmpty((CWString*)((nint)pcsld - 8 + 16)) != 0)
        {
            SetFullNameClass((CWString*)((nint)pcsld - 8 + 16), GetTypeOfNet((GcRootType*)((nint)pcsld - 8 + 12)));
        }
        char* buffer = GetStringBuffer((CWString*)((nint)pcsld - 8 + 16));
        return buffer;
    }

    /// <summary>
    /// Uses the int at object offset 24 as a done flag instead of testing the string. The namespace
    /// is looked up only once even when the result is empty, and the flag has to be cleared if the
    /// Type handle is ever changed.
    /// </summary>
    internal static unsafe char* GetNamespace(CDotNetType* pType)
    {
        if (*(int*)((nint)pType - 8 + 24) == 0)
        {
            FromLPWSTRAssume((CTString*)((nint)pType - 8 + 20), GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).Namespace);
            *(int*)((nint)pType - 8 + 24) = 1;
        }
        char* result = ToStr((CTString*)((nint)pType - 8 + 20));
        return result;
    }

    /// <summary>
    /// Writes both the short name (AssemblyName.Name) and the display name (Assembly.FullName) of
    /// the assembly that defines the type. Always returns 1.
    /// </summary>
    internal static unsafe int GetNameAssemblyOfTheType(CDotNetType* pcsld, CWString* pcsAssemblyName, CWString* pcsAssemblyFullName)
    {
        System.Reflection.Assembly assembly = null;
        System.Reflection.AssemblyName assemblyName = null;
        assembly = GetDotNetType((GcRootType*)((nint)pcsld - 8 + 12)).Assembly;
        assemblyName = assembly.GetName();
        FromLPWSTRAssume(pcsAssemblyName, assemblyName.Name);
        FromLPWSTRAssume(pcsAssemblyFullName, assembly.FullName);
        int result = 1;
        return result;
    }

    /// <summary>
    /// Unlike the neighbouring accessors, this takes the object's start, so offset 28 holds the
    /// cached method table and offset 12 the Type. The first call finds a null target, fills it
    /// with every public, non-public, instance and static method, and later calls reuse that array.
    /// GetMethodCount subtracts 8 before calling.
    /// </summary>
    internal static unsafe System.Reflection.MethodInfo[] DotNetTypeGetMethodsInfo(CDotNetType* pType)
    {
        System.Reflection.MethodInfo[] tabNetMethodInfo = GetMethodTable((GcRootMethodInfoArray*)((nint)pType + 28));
        if (tabNetMethodInfo == null)
        {
            SetMethodTable((GcRootMethodInfoArray*)((nint)pType + 28), GetDotNetType((GcRootType*)((nint)pType + 12)).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy));
        }
        System.Reflection.MethodInfo[] methodTable = GetMethodTable((GcRootMethodInfoArray*)((nint)pType + 28));
        return methodTable;
    }

    /// <summary>
    /// FlattenHierarchy adds only public and protected static members of base classes. Private
    /// members declared on base classes are not counted. GetPropertyCount and GetConstructorCount
    /// use the same flags.
    /// </summary>
    internal static unsafe int GetFieldCount(CDotNetType* pType)
    {
        int count = GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy).Length;
        return count;
    }

    internal static unsafe int GetPropertyCount(CDotNetType* pType)
    {
        int count = GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy).Length;
        return count;
    }

    internal static unsafe int GetMethodCount(CDotNetType* pType)
    {
        System.Reflection.MethodInfo[] methodsInfo = DotNetTypeGetMethodsInfo((CDotNetType*)((nint)pType - 8));
        int result = methodsInfo.Length;
        return result;
    }

    /// <summary>
    /// With Static and NonPublic included, GetConstructors can also return the type initializer, so
    /// a type with a static constructor is counted one higher than its instance constructors.
    /// </summary>
    internal static unsafe int GetConstructorCount(CDotNetType* pType)
    {
        int count = GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy).Length;
        return count;
    }

    internal static unsafe int IsPublic(CDotNetType* pType)
    {
        int result = ((GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).IsPublic) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// GetNestedTypes() with no arguments returns only public nested types.
    /// </summary>
    internal static unsafe int GetInnerClassCount(CDotNetType* pType)
    {
        int count = GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).GetNestedTypes().Length;
        return count;
    }

    /// <summary>
    /// Counts every interface the type implements, including those inherited from base types and
    /// other interfaces.
    /// </summary>
    internal static unsafe int GetInterfaceCount(CDotNetType* pcsld)
    {
        int count = GetDotNetType((GcRootType*)((nint)pcsld - 8 + 12)).GetInterfaces().Length;
        return count;
    }

    internal static unsafe int IsExtension(CDotNetType* pType)
    {
        int result = ((GetDotNetType((GcRootType*)((nint)pType - 8 + 12)).IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), inherit: true)) ? 1 : 0);
        return result;
    }

    /// <summary>
    /// Tries the generic-name lookup first. Only when that returns null does it search by the plain
    /// name stored at offset 20 of the method description, using tabTypeParametre as the parameter
    /// types and the count at offset 8.
    /// </summary>
    internal static unsafe System.Reflection.MethodInfo GetMethodFromDescription(CDotNetType* pType, STMethodeDotNet* pstMethode, System.Type[] tabTypeParametre, STOperationDotNet* pstOperation)
    {
        System.Reflection.MethodInfo methodInfo = GetMethodByGenericName(pType, pstMethode, tabTypeParametre, pstOperation);
        System.Reflection.MethodInfo result = ((methodInfo != null) ? methodInfo : GetMethodByName(pType, *(char**)((nint)pstMethode + 20), (System.Type[])null, tabTypeParametre, *(int*)((nint)pstMethode + 8), pstOperation));
        return result;
    }

    /// <summary>
    /// Returns the number of characters before the first comma outside square brackets, or before
    /// the terminator. Each '[' (91) raises the depth and each ']' (93) lowers it, and a comma (44)
    /// ends the scan only at depth 0. For example, "A[B,C],D" returns 6: the comma at index 3 is at
    /// depth 1 and is skipped.
    /// </summary>
    internal static unsafe int IndexOfVirguleIGeneric(char* pszType)
    {
        char* ptr = pszType;
        int num = 0;
        while (true)
        {
            int num2 = *(ushort*)ptr;
            switch (num2)
            {
            case 0:
                return (int)(ptr - pszType);
            case 44:
                if (num == 0)
                {
                    return (int)(ptr - pszType);
                }
                break;
            case 91:
                num = num + 1;
                break;
            case 93:
                num = num - 1;
                break;
            }
            ptr++;
        }
    }

    /// <summary>
    /// Takes the generic argument count from offset 8 and the argument text from offset 12 of the
    /// method description, and the error object from offset 8 of the operation.
    /// </summary>
    internal static unsafe System.Type[] GetMethodGenericParameterTab(CDotNetType* pType, STMethodeDotNet* pstMethode, STOperationDotNet* pstOperation)
    {
        System.Type[] result = GetTypeGenericParameterTab(pType, *(int*)((nint)pstMethode + 8), *(char**)((nint)pstMethode + 12), *(CXError**)((nint)pstOperation + 8));
        return result;
    }

    /// <summary>
    /// Counts the top-level entries in the generic-argument text, then builds the type array from
    /// the full text. For "A[B,C],D" the first scan returns 6 and the count becomes 1; the pointer
    /// moves past the comma to "D", the next scan returns 1 and the count becomes 2, and the
    /// terminator ends the loop. A null or empty argument gives null. Text that starts with a comma
    /// stops with a count of 0.
    /// </summary>
    internal static unsafe System.Type[] ParseTypeGenericParameterTab(CDotNetType* pType, char* pszParametreGenerique, CXError* pclErreur)
    {
        System.Type[] result;
        if (pszParametreGenerique != null && *(ushort*)pszParametreGenerique != 0)
        {
            int num = 0;
            char* ptr = pszParametreGenerique;
            while (true)
            {
                int num2 = IndexOfVirguleIGeneric(ptr);
                if (num2 <= 0)
                {
                    break;
                }
                num = num + 1;
                ptr += num2;
                if (*(ushort*)ptr == 0)
                {
                    break;
                }
                ptr++;
            }
            result = GetTypeGenericParameterTab(pType, num, pszParametreGenerique, pclErreur);
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Converts the stack values to .NET types and parses the generic text, then delegates. Either
    /// array can be null: the parameter array is null when any stack value has no .NET type.
    /// </summary>
    internal static unsafe System.Reflection.MethodInfo GetMethodByName(CDotNetType* pcsld, char* pszNomMethode, char* pszParametreGenerique, CSLevel* pclPile, int nNbParamPile, STOperationDotNet* pstOperationDotNet)
    {
        System.Type[] tabParametre = ConvertWLangageTypeToNetTypeCustom(pcsld, pclPile, nNbParamPile, pstOperationDotNet);
        System.Type[] tabGeneric = ParseTypeGenericParameterTab(pcsld, pszParametreGenerique, *(CXError**)((nint)pstOperationDotNet + 8));
        System.Reflection.MethodInfo result = GetMethodByName(pcsld, pszNomMethode, tabGeneric, tabParametre, nNbParamPile, pstOperationDotNet);
        return result;
    }

    /// <summary>
    /// Builds the argument array from the stack. When there are stack parameters but conversion
    /// gives null, it returns null without calling the constructor. Any exception from
    /// ConstructorInfo.Invoke reaches the caller wrapped in TargetInvocationException.
    /// </summary>
    internal static unsafe object CreateInstance(CDotNetType* pType, System.Reflection.ConstructorInfo pclConstructorInfo, CSLevel* pclPile, int nNbParamPile, STOperationDotNet* pstOperation)
    {
        object result;
        System.Reflection.ParameterInfo[] parameterInfos = pclConstructorInfo.GetParameters();
        object[] parameters = ConvertWLVarToNetVar(pclPile, nNbParamPile, parameterInfos, pstOperation);
        if (nNbParamPile > 0 && parameters == null)
        {
            result = null;
        }
        else
        {
            result = pclConstructorInfo.Invoke(parameters);
        }
        return result;
    }

    /// <summary>
    /// Returns null when no constructor matches the stack values; otherwise it builds the object
    /// through the overload above.
    /// </summary>
    internal static unsafe object CreateInstance(CDotNetType* pType, CSLevel* pclPile, int nNbParamPile, STOperationDotNet* pstOperation)
    {
        System.Reflection.ConstructorInfo constructorInfo = GetConstructorByParameters(pType, pclPile, nNbParamPile, pstOperation);
        object result;
        if (constructorInfo == null)
        {
            result = null;
        }
        else
        {
            result = CreateInstance(pType, constructorInfo, pclPile, nNbParamPile, pstOperation);
        }
        return result;
    }

    /// <summary>
    /// A null value on the stack gives a null object with success 1. Level type 65024 takes the
    /// instance path, passing the int at offset 0 of the level; every other level is converted as a
    /// plain value. The null test comes first, so a null instance never reaches the instance path.
    /// </summary>
    internal static unsafe int ConvertWLVarToNetObject(object* ppObjectOUT, CSLevel* pclNiveauPile, System.Type pgcTypeVoulu, STOperationDotNet* pstOperation)
    {
        int result;
        if (IsNull((CTypeCommun*)((nint)pclNiveauPile + 20)) != 0)
        {
            *ppObjectOUT = null;
            result = 1;
        }
        else if (GetLevelType(pclNiveauPile) == 65024)
        {
            result = ConvertWLInstanceToNetObject(ppObjectOUT, *(int*)pclNiveauPile, pgcTypeVoulu, pstOperation);
        }
        else
        {
            result = ConvertWLValueToNetObject(ppObjectOUT, pclNiveauPile, 0, pgcTypeVoulu, pstOperation);
        }
        return result;
    }

    /// <summary>
    /// The parameters sit below pclPile in 32-byte levels, and parameter num is at pclPile -
    /// (nNbVar - num) * 32. For example, with nNbVar 3 the levels are read at -96, -64 and -32, so
    /// pclPile points just past the last parameter. Any level without a .NET type makes the whole
    /// result null.
    /// </summary>
    internal static unsafe System.Type[] ConvertWLangageTypeToNetTypeCustom(CDotNetType* pType, CSLevel* pclPile, int nNbVar, STOperationDotNet* pstOperation)
    {
        System.Type type = null;
        System.Type[] types = new System.Type[nNbVar];
        for (int num = 0; num < nNbVar; num++)
        {
            type = GetNetTypeFromLevel(pType, (CSLevel*)((nint)pclPile - (nNbVar - num) * 32), pstOperation);
            if (type == null)
            {
                return null;
            }
            types[num] = type;
        }
        return types;
    }

    /// <summary>
    /// Returns the cached method array, which is null until DotNetTypeGetMethodsInfo fills it.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.MethodInfo[] GetMethodTable(GcRootMethodInfoArray* hGcObjectMethodInfo)
    {
        System.Reflection.MethodInfo[] result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.MethodInfo[])gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Stores the method array on the existing handle. DotNetTypeGetMethodsInfo calls this once and
    /// then reads the array back through GetMethodTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe GcRootMethodInfoArray* SetMethodTable(GcRootMethodInfoArray* hGcObjectMethodInfo, System.Reflection.MethodInfo[] value)
    {
        GcRootMethodInfoArray* result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectMethodInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = value;
        result = hGcObjectMethodInfo;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Type GetDotNetType(GcRootType* hGcTypeNet)
    {
        System.Type result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcTypeNet);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Type)gCHandle.Target;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Reflection.ConstructorInfo GetConstructorInfo(GcRootConstructorInfo* hGcObjectConstructorInfo)
    {
        System.Reflection.ConstructorInfo result;
        System.IntPtr handle = new System.IntPtr(*(int*)hGcObjectConstructorInfo);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        result = (System.Reflection.ConstructorInfo)gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Adds one to the int at offset 4 of the execution object and returns nothing.
    /// </summary>
    internal static unsafe void IncrementeDotNetExecutionResidentCMoney(CDotNetExecution* pclInstanceDeNET)
    {
        *(int*)((nint)pclInstanceDeNET + 4) = *(int*)((nint)pclInstanceDeNET + 4) + 1;
    }

    /// <summary>
    /// Filter for native exception records. It reads the record from the first field of the
    /// exception pointers and compares the record's first int with one fixed code. Any other code
    /// returns 0, so the filter declines. A matching record is stored as the current exception,
    /// with the context record from offset 4 of the exception pointers, before terminate() is
    /// called; the final return 0 is reached only if terminate returns.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Assert, UnmanagedCode = true)]
    internal static unsafe int __CxxExceptionFilter(_EXCEPTION_POINTERS* pExPtrs)
    {
        EHExceptionRecord* ptr = *(EHExceptionRecord**)pExPtrs;
        if (*(int*)ptr != -529697949)
        {
            return 0;
        }
        *__current_exception() = (void*)ptr;
        void* context = *(void**)((nint)pExPtrs + 4);
        *__current_exception_context() = context;
        terminate();
        return 0;
    }

    /// <summary>
    /// Returns the lock's GCHandle boxed as a ValueType, or null when no lock handle has been
    /// stored.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe System.ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            System.IntPtr handle = new System.IntPtr(lockHandle);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
        }
        return null;
    }

    /// <summary>
    /// Clears the stored handle value first, then stores the new lock object through SetLockObject.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void CreateLock(object value)
    {
        lockHandle = null;
        SetLockObject(value);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// Creates the lock only on the first call. Every call, including the first, adds one to
    /// lockCount, so it must be balanced by _ReleaseMetaLock.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void _InitMetaLock()
    {
        if (!IsLockCreated())
        {
            CreateLock(new object());
            lockCount = 0;
        }
        lockCount++;
    }

    /// <summary>
    /// Deletes the lock when the last holder releases it. An unmatched extra call makes the count
    /// negative, and the lock is never deleted after that.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void _ReleaseMetaLock()
    {
        lockCount--;
        if (lockCount == 0)
        {
            DeleteLock();
        }
    }

    /// <summary>
    /// Monitor.Enter on the shared lock object. It blocks other threads, and the same thread may
    /// enter again as long as it exits as many times.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void _MetaLock()
    {
        System.Threading.Monitor.Enter(GetLockObject());
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void _MetaUnlock()
    {
        System.Threading.Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters the lock only if it exists, and returns whether it did. The caller has to call
    /// _RtlLeaveCriticalSection only after a true result, as _atexit_helper does.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool _RtlEnterCriticalSection()
    {
        bool UnlockMetaLock = false;
        if (IsLockCreated())
        {
            _MetaLock();
            UnlockMetaLock = true;
        }
        return UnlockMetaLock;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool _RtlLeaveCriticalSection()
    {
        bool UnlockMetaLock = false;
        if (IsLockCreated())
        {
            _MetaUnlock();
            UnlockMetaLock = true;
        }
        return UnlockMetaLock;
    }

    /// <summary>
    /// Creates or reuses the lock and adds one holder, then reports whether a lock object now
    /// exists. _initatexit_m and _initatexit_app_domain set up their exit lists only when this
    /// returns true.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_acquire_startup_lock()
    {
        _InitMetaLock();
        return IsLockCreated();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void __scrt_release_startup_lock()
    {
        _ReleaseMetaLock();
    }

    /// <summary>
    /// Appends func to an exit list whose begin and end pointers are stored encoded and whose
    /// capacity is counted in 4-byte slots. Returns 0 once the entry is stored. Returns -1 when
    /// func is null, when no lock exists, or when both growth attempts run out of memory.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, void*** __ponexitend_e, void*** __ponexitbegin_e)
    {
        delegate*<void> registered = null;
        if (func == null)
        {
            return -1;
        }
        // Registration happens only while the lock is held. Without a lock nothing is stored and
        // the method falls through to return -1.
        if (_RtlEnterCriticalSection())
        {
            try
            {
                try
                {
                    void** begin = (void**)DecodePointer(*__ponexitbegin_e);
                    void** end = (void**)DecodePointer(*__ponexitend_e);
                    // used is the filled part of the list in bytes, and used >> 2 converts it to
                    // slots. For example, 32 stored entries give 128 bytes and 32 slots.
                    int used = (int)((nint)end - (nint)begin);
                    // Grows the list when the slots in use reach capacity - 1. With capacity 32
                    // and 32 slots used, 31 < 32, so the list grows before the next entry is
                    // written.
                    if (*__pexit_list_size - 1 < (uint)used >> 2)
                    {
                        try
                        {
                            uint size = *__pexit_list_size * 4;
                            // Extra space is the current byte size, capped at 2048 bytes. With
                            // capacity 32 the list is 128 bytes, so it grows to 256 bytes and the
                            // capacity below becomes 32 + 32 = 64. With capacity 600, which is
                            // 2400 bytes, it grows by 2048 to 4448 bytes, and the capacity becomes
                            // 600 + 512 = 1112, which matches 4448 / 4.
                            uint grow = (size < 2048u) ? size : 2048u;
                            // ReAllocHGlobal can move the block and throws OutOfMemoryException on
                            // failure, so end is rebuilt from the new base before begin is
                            // replaced.
                            System.IntPtr block = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr((void*)begin), new System.IntPtr((int)(size + grow)));
                            end = (void**)((nint)block.ToPointer() + used);
                            begin = (void**)block.ToPointer();
                            uint count = *__pexit_list_size;
                            uint increment = (512u < count) ? 512u : count;
                            *__pexit_list_size = count + increment;
                        }
                        catch (System.OutOfMemoryException)
                        {
                            // Fallback when the larger growth fails: asks for just 16 more bytes,
                            // four slots, and raises the capacity by 4. If this also fails, the
                            // outer catch swallows the exception, nothing is registered, and the
                            // result is -1.
                            System.IntPtr block = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr((void*)begin), new System.IntPtr((int)(*__pexit_list_size * 4 + 16)));
                            end = (void**)((nint)block.ToPointer() - (nint)begin + (nint)end);
                            begin = (void**)block.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4;
                        }
                    }
                    *end = (void*)func;
                    // Only after end has moved past the new entry are both pointers encoded and
                    // stored back. If an exception happens before this point, the stored list
                    // stays as it was before the call.
                    end++;
                    registered = func;
                    *__ponexitbegin_e = (void**)EncodePointer(begin);
                    *__ponexitend_e = (void**)EncodePointer(end);
                }
                catch (System.OutOfMemoryException)
                {
                }
            }
            finally
            {
                // Always leaves the lock on the way out, including when an out-of-memory exception
                // is caught.
                _RtlLeaveCriticalSection();
            }
            if (registered != null)
            {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// Sets up the main exit list with 128 bytes, which is 32 four-byte slots, with begin equal to
    /// end because the list starts empty. Returns 1 only when the lock could be acquired; otherwise
    /// nothing is allocated and it returns 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool result = true;
        int result2 = 0;
        if (__scrt_acquire_startup_lock() == result)
        {
            System.IntPtr handle = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            onexitbegin = (void**)EncodePointer(handle.ToPointer());
            onexitend = onexitbegin;
            initial_exit_list_size = 32u;
            result2 = 1;
        }
        return result2;
    }

    /// <summary>
    /// Same setup for the app-domain list, but it returns 1 even when the lock was not available
    /// and nothing was allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        bool result = true;
        if (__scrt_acquire_startup_lock() == result)
        {
            System.IntPtr handle = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (void**)EncodePointer(handle.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Reports a failure that happened while handling an earlier load failure. The first exception
    /// and the nested one are both kept.
    /// </summary>
    internal static void ThrowExceptionsForSecondFailure(System.Exception innerException, System.Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers handler to run when this module is uninitialized. _RegisterModuleUnload uses it
    /// for _HandleModuleUnload.
    /// </summary>
    internal static void AddModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Copies the native GUID field by field: a 4-byte value at offset 0, two 2-byte values at
    /// offsets 4 and 6, then eight single bytes at offsets 8 to 15, the standard GUID layout.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Guid FromGuid(_GUID* guid)
    {
        System.Guid result = new System.Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
        return result;
    }

    /// <summary>
    /// Returns false when __scrt_native_dllmain_reason is 0 or 1, and true for every other value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint num = __scrt_native_dllmain_reason;
        switch (num)
        {
        case 0u:
        case 1u:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Touches a value so the call is not optimized away, and always returns 0; cookie is not read.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe int __scrt_module_debug_info_as_cookie(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True in two cases. The first is a managed executable that is no longer initializing. The
    /// second is a managed app domain that is not initializing and whose native startup state is
    /// uninitialized.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ModuleIsUnloading()
    {
        int result;
        if ((IsManagedExecutable() && !_is_managed_initializing_before_execution) || (IsManagedAppDomain() && !_is_initializing_app_domain && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AtExitLockIsAcquired()
    {
        return atExitLockAcquired;
    }

    internal static void _ResetExecutableUnloadHandlerThreadId()
    {
        _m_executable_unload_handler_thread_id = 0;
    }

    internal static void _ResetModuleUnloadHandlerThreadId()
    {
        _m_module_unload_handler_thread_id = 0;
    }

    internal static void _ResetInitializedUnloadEvents()
    {
        _initialized_unload_events = false;
    }

    internal static void _ResetAppdomainUnloadProgress()
    {
        _m_appdomain_unload_progress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void _ResetExitProgress()
    {
        _m_exit_progress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void _ResetModuleUnloadProgress()
    {
        _m_module_unload_progress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void _ResetExecutableUnloadProgress()
    {
        _m_executable_unload_progress = CrtImplementationDetails.Progress.NotStarted;
    }

    /// <summary>
    /// Records the failure message in the support string before resetting the app-domain unload
    /// state, so a later error report still has the message.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe void _HandleNestedLoadFailure(CrtImplementationDetails.LanguageSupport* support)
    {
        SetException((GcRootString*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        _ResetAppdomainUnloadInitializationState();
    }

    /// <summary>
    /// The message is set before the handler is added, so if registration throws, the stored text
    /// explains where loading stopped.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void _RegisterModuleUnload(CrtImplementationDetails.LanguageSupport* support)
    {
        SetException((GcRootString*)support, "The C++ module failed to load during registration for the unload events.\n");
        AddModuleUninitializer(new System.EventHandler(_HandleModuleUnload));
    }

    [System.Security.SecurityCritical]
    internal static void _App__Exit()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback, then clears the initializing flags. For a managed executable it also
    /// runs _cexit and resets the native startup state, so a second call skips that part. Always
    /// returns 0; cookie is not read.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int _HandleExit(void* cookie)
    {
        _exit_callback();
        _is_managed_initializing_before_execution = false;
        if (_is_executable_managed)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            _is_executable_managed = false;
        }
        _is_initializing_app_domain = false;
        return 0;
    }

    /// <summary>
    /// The first caller takes the claim flag with Interlocked.Exchange; later callers, or calls
    /// made after the executable's handler took over, do nothing. The reference count is
    /// decremented before _App__Exit runs, but the state reset happens only after it, and only when
    /// the count reached 0.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void _HandleModuleUnload(object sender, System.EventArgs e)
    {
        if (_m_executable_unload_handler_thread_id == 0 && System.Threading.Interlocked.Exchange(ref _m_module_unload_handler_thread_id, 1) == 0)
        {
            bool flag = System.Threading.Interlocked.Decrement(ref _m_module_unload_reference_count) == 0;
            _App__Exit();
            if (flag)
            {
                _ResetModuleUnloadInitializationState();
            }
        }
    }

    /// <summary>
    /// Performs the same decrement, exit and reset as _HandleModuleUnload, but after an earlier
    /// failure. Any exception thrown during this cleanup is combined with innerException and thrown
    /// as a ModuleLoadExceptionHandlerException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void _HandleModuleUnloadExceptions(CrtImplementationDetails.LanguageSupport* support, System.Exception innerException)
    {
        try
        {
            bool flag = System.Threading.Interlocked.Decrement(ref _m_module_unload_reference_count) == 0;
            _App__Exit();
            if (flag)
            {
                _ResetModuleUnloadInitializationState();
            }
        }
        catch (System.Exception nestedException)
        {
            ThrowExceptionsForSecondFailure(innerException, nestedException);
        }
        catch
        {
            ThrowExceptionsForSecondFailure(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the string handle that holds the current load-failure message. FreeLanguageSupport
    /// must release it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
    {
        SetStringPointer((GcRootString*)support);
        return support;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void FreeLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
    {
        DeleteStringPointer((GcRootString*)support);
    }

    /// <summary>
    /// Installs module-unload handling, turning any failure into a ModuleLoadException that carries
    /// the message stored in support. The count is raised inside an empty try's finally block,
    /// which the runtime runs to completion, so result is true exactly when the count was raised.
    /// The catch blocks use result to undo the count only in that case, before rethrowing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static unsafe void _ModuleUnloadDomainInstallThrow(CrtImplementationDetails.LanguageSupport* support)
    {
        bool result = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetException((GcRootString*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref _m_module_unload_reference_count);
                result = true;
            }
            // If this throws, the message set above is the one reported by
            // ThrowModuleLoadException.
            _ModuleUnloadDomainInstall(support);
        }
        catch (System.Exception innerException)
        {
            if (result)
            {
                _HandleModuleUnloadExceptions(support, innerException);
            }
            ThrowModuleLoadException(GetExceptionMessage((GcRootString*)support), innerException);
        }
        catch
        {
            if (result)
            {
                _HandleModuleUnloadExceptions(support, null);
            }
            ThrowModuleLoadException(GetExceptionMessage((GcRootString*)support), null);
        }
    }

    /// <summary>
    /// Returns the message currently stored in the support handle, or null if none has been set.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetExceptionMessage(GcRootString* value)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)value);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Replaces the stored message on the existing handle. SetStringPointer must have created the
    /// handle first.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe GcRootString* SetException(GcRootString* value, string error)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)value);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Target = error;
        return value;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DeleteStringPointer(GcRootString* valuePtr)
    {
        System.IntPtr handle = new System.IntPtr(*(int*)valuePtr);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gCHandle.Free();
        *(int*)valuePtr = 0;
    }

    /// <summary>
    /// Creates the handle with a null target, which DeleteStringPointer later frees.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GcRootString* SetStringPointer(GcRootString* handleToSet)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)handleToSet = (int)value.ToPointer();
        return handleToSet;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata token, resolves it to a method in this module, and
    /// returns that method's native entry point.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        System.IntPtr intPtr;
        System.RuntimeMethodHandle methodHandle;
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        intPtr = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)intPtr.ToPointer();
    }
}
