// Stand-in: the WL virtual machine, the host that loads this runtime. The host's part declares WL procedures by their ids as .NET delegates;
// the VM keeps a stack of CSLevel values (the parameters, then the returned value), the last error message, and whether it has ended.
// Its CAccesVM block (352 bytes) holds the message as a CTString at +0, the ended flag at +4, the level count at +8 and the stack at +16.
// ReSharper disable InconsistentNaming

internal partial class Module1
{
    private const int STACK_LEVEL_MAX = 64;
    private static readonly System.Collections.Generic.Dictionary<string, System.Func<object[], object>> ms_tabProcedure = new System.Collections.Generic.Dictionary<string, System.Func<object[], object>>();

    internal static unsafe CAccesVM* gpclAccesVM;

    internal static void DeclareDelegateProcedure(uint nObjet, uint nMethode, System.Func<object[], object> pProcedure) => ms_tabProcedure["delegate " + nObjet + "." + nMethode] = pProcedure;
    internal static void DeclareGlobalProcedure(ulong qwIdObjet, System.Func<object[], object> pProcedure) => ms_tabProcedure["global " + qwIdObjet] = pProcedure;
    internal static void DeclareStaticMethod(uint nContexte, ulong qwIdObjet, uint dwIdCode, System.Func<object[], object> pProcedure) => ms_tabProcedure["static " + nContexte + "." + qwIdObjet + "." + dwIdCode] = pProcedure;

    internal static unsafe CAccesVM* OpenAccesVM(CAccesVM* pAccesVM)
    {
        *(void**)((nint)pAccesVM + 16) = @new(STACK_LEVEL_MAX * 32);
        return pAccesVM;
    }

    internal static unsafe partial void CloseAccesVM(CAccesVM* p0)
    {
        DestructTString((CTString*)p0);
        delete(*(void**)((nint)p0 + 16), STACK_LEVEL_MAX * 32);
        *(void**)((nint)p0 + 16) = null;
    }

    internal static unsafe partial CSLevel* GetStackTop(CAccesVM* p0) => (CSLevel*)((nint)(*(void**)((nint)p0 + 16)) + *(int*)((nint)p0 + 8) * 32);

    internal static unsafe partial void PushType(CAccesVM* p0, ushort p1)
    {
        byte* pLevel = (byte*)GetStackTop(p0);
        for (int i = 0; i < 32; i++)
        {
            pLevel[i] = 0;
        }
        ChangeType((CTypeCommun*)(pLevel + 20), p1);
        *(int*)((nint)p0 + 8) += 1;
    }

    // prepares or finishes a call: empties its stack; a level keeps its content, of its own type, until a push clears it
    internal static unsafe void ClearStack(CAccesVM* pAccesVM) => *(int*)((nint)pAccesVM + 8) = 0;
    internal static unsafe void EndVM(CAccesVM* pAccesVM) => *(int*)((nint)pAccesVM + 4) = 1;
    internal static unsafe int IsVMEnded(CAccesVM* pAccesVM) => *(int*)((nint)pAccesVM + 4);
    internal static unsafe char* GetVMErrorMessage(CAccesVM* pAccesVM) => PChar((CTString*)pAccesVM);
    internal static unsafe int ReleaseInstance(CAccesVM* pAccesVM, uint nContexte, uint nInstance) => 1;
    internal static unsafe int RunDelegateProcedure(CAccesVM* pAccesVM, uint nObjet, uint nMethode) => RunProcedure(pAccesVM, "delegate " + nObjet + "." + nMethode);
    internal static unsafe int RunGlobalProcedure(CAccesVM* pAccesVM, ulong qwIdObjet) => RunProcedure(pAccesVM, "global " + qwIdObjet);
    internal static unsafe int RunStaticMethod(CAccesVM* pAccesVM, uint nContexte, ulong qwIdObjet, uint dwIdCode, int nOptions) => RunProcedure(pAccesVM, "static " + nContexte + "." + qwIdObjet + "." + dwIdCode);

    // runs the procedure with the parameters pushed since the call was prepared; its result replaces them on the stack
    private static unsafe int RunProcedure(CAccesVM* pAccesVM, string sProcedure)
    {
        object oRetour;
        try
        {
            if (IsVMEnded(pAccesVM) != 0)
            {
                throw new System.InvalidOperationException("The WL VM has ended: " + sProcedure + " can't run.");
            }
            if (!ms_tabProcedure.TryGetValue(sProcedure, out System.Func<object[], object> pProcedure))
            {
                throw new System.InvalidOperationException("Unknown WL procedure: " + sProcedure + ".");
            }
            int nParam = *(int*)((nint)pAccesVM + 8);
            object[] tabParam = new object[nParam];
            for (int i = 0; i < nParam; i++)
            {
                object oParam = null;
                ConvertWLVarToNetObject(&oParam, (CSLevel*)((nint)GetStackTop(pAccesVM) - (nParam - i) * 32), null, null);
                tabParam[i] = oParam;
            }
            oRetour = pProcedure(tabParam);
        }
        catch (System.Exception ex)
        {
            fixed (char* pszMessage = ex.Message)
            {
                Assign((CTString*)pAccesVM, pszMessage);
            }
            return 0;
        }
        ClearStack(pAccesVM);
        PushType(pAccesVM, 0);
        CSLevel* pclNiveau = (CSLevel*)((nint)GetStackTop(pAccesVM) - 32);
        if (oRetour == null)
        {
            *(ushort*)((nint)pclNiveau + 22) = 1;
        }
        else
        {
            ChangeType((CTypeCommun*)((nint)pclNiveau + 20), GetTypeFromObject(oRetour, null, null, pclNiveau, (int*)((nint)pclNiveau + 28)));
        }
        return 1;
    }
}
