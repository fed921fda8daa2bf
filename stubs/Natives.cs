// Stand-in: the natives of the mixed module's native half that the managed code calls (strings, errors, buffers, memory, the VM stack's levels, WL arrays).
// A CTString or CWString is a 4-byte slot holding a GCHandle (as int) to a pinned, zero-terminated char[]; 0 is the empty string.
// A CXError holds its message as a CTString at +0. A CTableauDeBuffer is { int count; int capacity; void** items }.
// A CSLevel is 32 bytes: the value from +0, its CTypeCommun at +20 (ushort WL type, ushort NULL flag), a flag at +28.
// A CWLCommunArray is { ushort type; int dimension count at +4; int element count at +8; int sizes[8] at +12 }, then its elements as 32-byte levels from +48.
// ReSharper disable InconsistentNaming

internal partial class Module1
{
    private static readonly System.IntPtr ms_pszEmpty = System.Runtime.InteropServices.GCHandle.Alloc(new char[1], System.Runtime.InteropServices.GCHandleType.Pinned).AddrOfPinnedObject();
    private static readonly nint ms_nPointerCookie = (nint)new System.Random().Next(1, int.MaxValue) << 4;

    public static unsafe partial void* DecodePointer(void* _Ptr)
    {
        return (void*)((nint)_Ptr ^ ms_nPointerCookie);
    }

    public static unsafe partial void* EncodePointer(void* _Ptr)
    {
        return (void*)((nint)_Ptr ^ ms_nPointerCookie);
    }

    /// <summary>
    /// Zeroes every byte it returns, unlike C++ operator new, which leaves the block uninitialized;
    /// the blocks built here read their unset slots as 0, null or an empty string because of it.
    /// </summary>
    internal static unsafe partial void* @new(uint p0)
    {
        void* p = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)p0).ToPointer();
        for (uint i = 0; i < p0; i++)
        {
            ((byte*)p)[i] = 0;
        }
        return p;
    }

    internal static unsafe partial void delete(void* p0, uint p1)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(p0));
    }

    // strings
    private static unsafe char* GetSlotChars(int* pSlot)
    {
        if (*pSlot == 0)
        {
            return (char*)ms_pszEmpty.ToPointer();
        }
        return (char*)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*pSlot)).AddrOfPinnedObject().ToPointer();
    }

    private static unsafe void SetSlotChars(int* pSlot, char* psz)
    {
        string str = (psz == null) ? string.Empty : new string(psz);
        FreeSlotChars(pSlot);
        if (str.Length > 0)
        {
            char[] tabChar = new char[str.Length + 1];
            str.CopyTo(0, tabChar, 0, str.Length);
            *pSlot = (int)System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(tabChar, System.Runtime.InteropServices.GCHandleType.Pinned));
        }
    }

    private static unsafe void FreeSlotChars(int* pSlot)
    {
        if (*pSlot != 0)
        {
            System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*pSlot)).Free();
            *pSlot = 0;
        }
    }

    internal static unsafe partial CTString* ConstructTString(CTString* p0)
    {
        *(int*)p0 = 0;
        return p0;
    }

    internal static unsafe partial void DestructTString(CTString* p0) => FreeSlotChars((int*)p0);
    internal static unsafe partial int IsEmpty(CTString* p0) => (*GetSlotChars((int*)p0) == '\0') ? 1 : 0;
    internal static unsafe partial char* PChar(CTString* p0) => GetSlotChars((int*)p0);
    internal static unsafe partial char* ToStr(CTString* p0) => GetSlotChars((int*)p0);
    internal static unsafe partial int IndexOf(CTString* p0, char p1) => new string(GetSlotChars((int*)p0)).IndexOf(p1);

    internal static unsafe partial CTString* Assign(CTString* p0, char* p1)
    {
        SetSlotChars((int*)p0, p1);
        return p0;
    }

    internal static unsafe partial void CleanString(CWString* p0) => FreeSlotChars((int*)p0);
    internal static unsafe partial int IsStringEmpty(CWString* p0) => (*GetSlotChars((int*)p0) == '\0') ? 1 : 0;
    internal static unsafe partial char* GetStringBuffer(CWString* p0) => GetSlotChars((int*)p0);
    internal static unsafe partial void SetString(CWString* p0, char* p1) => SetSlotChars((int*)p0, p1);

    // errors
    internal static unsafe partial void Memorize(CXError* p0, char* p1)
    {
        if (p0 != null)
        {
            SetSlotChars((int*)p0, p1);
        }
    }

    internal static unsafe partial void CleanError(CXError* p0) => FreeSlotChars((int*)p0);

    // buffers
    internal static unsafe partial int GetNbrElem(CTableauDeBuffer* p0) => *(int*)p0;
    internal static unsafe partial void RemoveAll(CTableauDeBuffer* p0) => *(int*)p0 = 0;

    internal static unsafe partial void CleanBuffer(CTableauDeBuffer* p0)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(*(void**)((nint)p0 + 8)));
        *(int*)p0 = 0;
        *(int*)((nint)p0 + 4) = 0;
        *(void**)((nint)p0 + 8) = null;
    }

    private static unsafe void** GetBufferItem(CTableauDeBuffer* p0, int nIndex) => (void**)*(void**)((nint)p0 + 8) + nIndex;

    private static unsafe void AddBufferItem(CTableauDeBuffer* p0, void* pItem)
    {
        int nCount = *(int*)p0;
        if (nCount == *(int*)((nint)p0 + 4))
        {
            int nCapacity = (nCount == 0) ? 8 : nCount * 2;
            System.IntPtr pOld = (System.IntPtr)(*(void**)((nint)p0 + 8));
            *(void**)((nint)p0 + 8) = ((pOld == System.IntPtr.Zero) ? System.Runtime.InteropServices.Marshal.AllocHGlobal(nCapacity * sizeof(void*)) : System.Runtime.InteropServices.Marshal.ReAllocHGlobal(pOld, (System.IntPtr)(nCapacity * sizeof(void*)))).ToPointer();
            *(int*)((nint)p0 + 4) = nCapacity;
        }
        *GetBufferItem(p0, nCount) = pItem;
        *(int*)p0 = nCount + 1;
    }

    internal static unsafe partial CDotNetAssembly** GetAssemblyItem(AssemblyMap* p0, int p1) => (CDotNetAssembly**)GetBufferItem((CTableauDeBuffer*)p0, p1);
    internal static unsafe partial void AddAssemblyItem(AssemblyMap* p0, CDotNetAssembly** p1) => AddBufferItem((CTableauDeBuffer*)p0, *p1);
    internal static unsafe partial CDotNetLoader.STNomAssemblage** GetAssemblyNameItem(AssemblyNameMap* p0, int p1) => (CDotNetLoader.STNomAssemblage**)GetBufferItem((CTableauDeBuffer*)p0, p1);
    internal static unsafe partial CDotNetFinder.CAssemblyInfo** GetAssemblyInfoItem(AssemblyInfoMap* p0, int p1) => (CDotNetFinder.CAssemblyInfo**)GetBufferItem((CTableauDeBuffer*)p0, p1);
    internal static unsafe partial void AddAssemblyInfoItem(AssemblyInfoMap* p0, CDotNetFinder.CAssemblyInfo** p1) => AddBufferItem((CTableauDeBuffer*)p0, *p1);

    // reference counts
    internal static unsafe partial void NewAddRef(CAddRefReleaseNoCheck* p0) => System.Threading.Interlocked.Increment(ref *(int*)p0);
    internal static unsafe partial void NewRelease(CAddRefReleaseNoCheck* p0) => System.Threading.Interlocked.Decrement(ref *(int*)p0);

    // levels and types
    internal static unsafe partial ushort GetLevelType(CSLevel* p0) => *(ushort*)((nint)p0 + 20);
    internal static unsafe partial int IsNull(CTypeCommun* p0) => *(ushort*)((nint)p0 + 2);

    internal static unsafe partial void ChangeType(CTypeCommun* p0, ushort p1)
    {
        *(ushort*)p0 = p1;
        *(ushort*)((nint)p0 + 2) = 0;
    }

    // WL arrays
    internal static unsafe CWLCommunArray* NewArray(ushort eType, int nDimNbr, int* tabDimSize)
    {
        int nSize = 1;
        for (int i = 0; i < nDimNbr; i++)
        {
            nSize *= tabDimSize[i];
        }
        byte* p = (byte*)@new((uint)(48 + nSize * 32));
        *(ushort*)p = eType;
        *(int*)(p + 4) = nDimNbr;
        *(int*)(p + 8) = nSize;
        for (int i = 0; i < nDimNbr; i++)
        {
            ((int*)(p + 12))[i] = tabDimSize[i];
        }
        return (CWLCommunArray*)p;
    }

    internal static unsafe void FreeArray(CWLCommunArray* pclTableau) => delete(pclTableau, (uint)(48 + GetArraySize(pclTableau) * 32));
    internal static unsafe partial ushort GetArrayType(CWLCommunArray* p0) => *(ushort*)p0;
    internal static unsafe partial uint GetArrayDimensionSize(CWLCommunArray* p0) => *(uint*)((nint)p0 + 4);
    internal static unsafe partial int GetArraySize(CWLCommunArray* p0) => *(int*)((nint)p0 + 8);
    internal static unsafe partial int* GetArrayDimensionPositions(CWLCommunArray* p0) => (int*)((nint)p0 + 12);
    internal static unsafe partial CTypeCommun* GetArrayElements(CWLCommunArray* p0) => (CTypeCommun*)((nint)p0 + 48);
}
