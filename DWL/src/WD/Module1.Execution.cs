// The module's conversions between WL values and .NET objects, and what WL does with .NET objects: create, call, operators.
internal enum EWLTYPE : ushort
{
    wlChaineAnsi = 16,
    wlChaineUnicode = 19
}

internal partial class Module1
{
    private static unsafe CXError* GetOperationError(STOperationDotNet* pstOperation)
    {
        // The operation keeps its CXError pointer at +8; without an operation, null is passed on
        // to the error functions.
        return (pstOperation != null) ? *(CXError**)((nint)pstOperation + 8) : null;
    }

    // .NET to WL: writes the value at pVal and returns its WL type
    internal static unsafe ushort GetTypeFromObject(object pObject, System.Type pType, IVMExterne* piVM, CXError* pclError, void* pVal, int* pbSpecial)
    {
        // A null object gets type 72 without consulting pType and falls to the default branch,
        // which writes a null instance pointer.
        ushort eType = (pObject != null) ? GetTypeNatCustomFromTypeNet(pType, 0) : (ushort)72;
        *pbSpecial = 0;
        switch (eType)
        {
        case 1:
            *(int*)pVal = ((bool)pObject) ? 1 : 0;
            break;
        case 2:
            *(byte*)pVal = (byte)pObject;
            break;
        case 3:
            *(ushort*)pVal = (ushort)pObject;
            break;
        case 4:
            *(uint*)pVal = (uint)pObject;
            break;
        case 5:
            *(ulong*)pVal = (ulong)pObject;
            break;
        case 6:
            *(sbyte*)pVal = (sbyte)pObject;
            break;
        case 7:
            *(short*)pVal = (short)pObject;
            break;
        case 8:
            *(int*)pVal = (int)pObject;
            break;
        case 9:
            *(long*)pVal = (long)pObject;
            break;
        case 11:
            *(float*)pVal = (float)pObject;
            break;
        case 12:
            *(double*)pVal = (double)pObject;
            break;
        case 13:
            // AttributeFromValueDecimalNET writes pVal and returns the type to report, so eType
            // can change in this case.
            eType = AttributeFromValueDecimalNET(pVal, (decimal)pObject, piVM);
            break;
        case 14:
            *(uint*)pVal = (uint)((System.IntPtr)pObject).ToInt64();
            break;
        case 26:
            *(long*)pVal = ((System.DateTime)pObject).ToBinary();
            break;
        case 81:
            *(char*)pVal = (char)pObject;
            break;
        case (ushort)EWLTYPE.wlChaineUnicode:
            // The string is copied into the CWString at pVal; the value is EWLTYPE.wlChaineUnicode
            // (19).
            FromLPWSTRAssume((CWString*)pVal, (string)pObject);
            break;
        case 4130:
            *(CWLCommunArray**)pVal = GetArrayFromObject(GetArray(pObject), piVM, pclError);
            break;
        default:
            *(IDotNetInstance**)pVal = (pObject != null) ? CreateDotNetInstance(pObject) : null;
            *pbSpecial = 1;
            break;
        }
        return eType;
    }

    // a WL array of the .NET array's elements, each a level with its own type, WL positions from 1 over the .NET bounds
    private static unsafe CWLCommunArray* GetArrayFromObject(System.Array pArray, IVMExterne* piVM, CXError* pclError)
    {
        int nDimNbr = pArray.Rank;
        int* tabDimSize = stackalloc int[nDimNbr];
        int* tabDimStart = stackalloc int[nDimNbr];
        int* tabDimStop = stackalloc int[nDimNbr];
        int* tabDimPosWL = stackalloc int[nDimNbr];
        // The .NET positions are a managed int[] because Array.GetValue takes one; the WL
        // positions stay on the stack.
        int[] gctabDimPosNet = new int[nDimNbr];
        for (int num = 0; num < nDimNbr; num++)
        {
            tabDimSize[num] = pArray.GetLength(num);
            tabDimStart[num] = pArray.GetLowerBound(num);
            tabDimStop[num] = pArray.GetUpperBound(num);
            // WL positions start at 1 in every dimension and .NET positions at each lower bound;
            // for example a [5..7] array maps .NET 5, 6, 7 to WL 1, 2, 3.
            tabDimPosWL[num] = 1;
            gctabDimPosNet[num] = tabDimStart[num];
        }
        // The WL array gets the type of the .NET element type and the same number and sizes of
        // dimensions.
        CWLCommunArray* pclTableau = NewArray(GetTypeNatCustomFromTypeNet(pArray.GetType().GetElementType(), 0), nDimNbr, tabDimSize);
        // An empty array returns before the loop, because the do-while would otherwise read one
        // element at positions that do not exist.
        if (pArray.Length == 0)
        {
            return pclTableau;
        }
        do
        {
            CSLevel* pclElement = GetArrayElement(pclTableau, tabDimPosWL);
            // Each element takes its type from its own value, and the special flag goes to +28 of
            // the element's level.
            ushort eType = GetTypeFromObject(pArray.GetValue(gctabDimPosNet), piVM, pclError, pclElement, (int*)((nint)pclElement + 28));
            // The type goes at +20 of the 32-byte level, the slot that GetLevelType and
            // ExportValueWL read.
            ChangeType((CTypeCommun*)((nint)pclElement + 20), eType);
        }
        while (Increment(nDimNbr, tabDimPosWL, gctabDimPosNet, tabDimStart, tabDimStop) != 0);
        return pclTableau;
    }

    // the element at the WL positions (from 1), the first dimension varying fastest
    private static unsafe CSLevel* GetArrayElement(CWLCommunArray* pclTableau, int* tabDimPosWL)
    {
        int nIndex = 0;
        int* tabDimSize = GetArrayDimensionPositions(pclTableau);
        for (int num = (int)GetArrayDimensionSize(pclTableau) - 1; num >= 0; num--)
        {
            // Dimensions are folded from the last to the first; for example with sizes {3, 4} and
            // positions {2, 3}, num 1 gives 0*4+3-1 = 2 and num 0 gives 2*3+2-1 = 7.
            nIndex = nIndex * tabDimSize[num] + tabDimPosWL[num] - 1;
        }
        // Each element is a 32-byte level, so index 7 is 224 bytes in.
        return (CSLevel*)((nint)GetArrayElements(pclTableau) + nIndex * 32);
    }

    // WL to .NET: the value of the level (of its own type), converted to pgcTypeVoulu when given
    internal static unsafe int ConvertWLValueToNetObject(object* ppObjectOUT, CSLevel* pclNiveauPile, int nOptions, System.Type pgcTypeVoulu, STOperationDotNet* pstOperation)
    {
        void* pVal = (void*)pclNiveauPile;
        object value;
        try
        {
            switch (GetLevelType(pclNiveauPile))
            {
            // Any non-zero int is read as true.
            case 1: value = *(int*)pVal != 0; break;
            case 2: value = *(byte*)pVal; break;
            case 3: value = *(ushort*)pVal; break;
            case 4:
            // Codes 4 and 14 are both read as a uint, matching how GetTypeFromObject writes code
            // 14.
            case 14: value = *(uint*)pVal; break;
            case 5: value = *(ulong*)pVal; break;
            case 6: value = *(sbyte*)pVal; break;
            case 7: value = *(short*)pVal; break;
            case 8: value = *(int*)pVal; break;
            case 9: value = *(long*)pVal; break;
            case 11: value = *(float*)pVal; break;
            case 12: value = *(double*)pVal; break;
            // The level holds a pointer to an IDecimal whose first 16 bytes are the decimal, the
            // layout that InitializeIDecimalAttribute writes.
            case 13: value = *(decimal*)*(IDecimal**)pVal; break;
            case 26: value = System.DateTime.FromBinary(*(long*)pVal); break;
            case 81: value = *(char*)pVal; break;
            case 4130:
                // A null result means GetArrayToObject already stored the error, so 0 is returned
                // without storing another.
                value = GetArrayToObject(*(CWLCommunArray**)pVal, pgcTypeVoulu, pstOperation);
                if (value == null)
                {
                    return 0;
                }
                break;
            default:
                // String types are read from the CWString buffer; any other type is read as an
                // instance pointer, and a null pointer gives null.
                if (GetTypeNetFromTypeNatCustom(GetLevelType(pclNiveauPile)) == typeof(string))
                {
                    value = ToString(GetStringBuffer((CWString*)pVal));
                }
                else
                {
                    value = (*(CDotNetInstance**)pVal != null) ? GetGcObject(*(CDotNetInstance**)pVal) : null;
                }
                break;
            }
            // The value is converted only when it is not already an instance of the requested
            // type; for example an int 5 requested as typeof(long) becomes 5L through
            // Convert.ChangeType.
            if (pgcTypeVoulu != null && value != null && !pgcTypeVoulu.IsInstanceOfType(value))
            {
                value = System.Convert.ChangeType(value, pgcTypeVoulu);
            }
        }
        catch (System.Exception ex)
        {
            // Every failure in the block, including a failed Convert.ChangeType, is stored and
            // reported as 0; *ppObjectOUT is written only on success.
            MemorizeException(GetOperationError(pstOperation), ex);
            return 0;
        }
        *ppObjectOUT = value;
        return 1;
    }

    private static unsafe System.Array GetArrayToObject(CWLCommunArray* pclTableau, System.Type pgcTypeVoulu, STOperationDotNet* pstOperation)
    {
        // The .NET array is zero-based in every dimension, so each dimension runs from 0 to its
        // size minus 1.
        int nDimNbr = (int)GetArrayDimensionSize(pclTableau);
        int* tabDimSize = GetArrayDimensionPositions(pclTableau);
        int* tabDimStart = stackalloc int[nDimNbr];
        int* tabDimStop = stackalloc int[nDimNbr];
        int* tabDimPosWL = stackalloc int[nDimNbr];
        int[] gctabDimPosNet = new int[nDimNbr];
        int[] gctabLength = new int[nDimNbr];
        for (int num = 0; num < nDimNbr; num++)
        {
            gctabLength[num] = tabDimSize[num];
            tabDimStart[num] = 0;
            tabDimStop[num] = tabDimSize[num] - 1;
            tabDimPosWL[num] = 1;
        }
        // The element type of a requested array type wins over the WL array's own element type.
        System.Type elementType = (pgcTypeVoulu != null && pgcTypeVoulu.IsArray) ? pgcTypeVoulu.GetElementType() : GetTypeNetFromTypeNatCustom(GetArrayType(pclTableau));
        // Array.CreateInstance with the lengths makes a zero-based array of the same shape as the
        // WL array.
        System.Array array = System.Array.CreateInstance(elementType, gctabLength);
        if (array.Length == 0)
        {
            return array;
        }
        do
        {
            object element = null;
            // Each element is converted to the element type, and the first failure gives up on the
            // whole array and returns null.
            if (ConvertWLVarToNetObject(&element, GetArrayElement(pclTableau, tabDimPosWL), elementType, pstOperation) == 0)
            {
                return null;
            }
            array.SetValue(element, gctabDimPosNet);
        }
        while (Increment(nDimNbr, tabDimPosWL, gctabDimPosNet, tabDimStart, tabDimStop) != 0);
        return array;
    }

    // a WL instance: the GCHandle of its .NET object
    internal static unsafe int ConvertWLInstanceToNetObject(object* ppObjectOUT, int nInstance, System.Type pgcTypeVoulu, STOperationDotNet* pstOperation)
    {
        object target = GetObject((GcRootObject*)&nInstance);
        // An instance is never converted: a type mismatch is stored as an InvalidCastException,
        // while a null object passes for any requested type.
        if (pgcTypeVoulu != null && target != null && !pgcTypeVoulu.IsInstanceOfType(target))
        {
            MemorizeException(GetOperationError(pstOperation), new System.InvalidCastException("The WL instance is a " + target.GetType().FullName + ", not a " + pgcTypeVoulu.FullName + "."));
            return 0;
        }
        *ppObjectOUT = target;
        return 1;
    }

    internal static unsafe IDecimal* InitializeIDecimalAttribute(decimal stDecimal, IVMExterne* piVM)
    {
        // The 16 bytes are the size of a decimal, and the decimal is copied to the start of the
        // block; piVM is not used.
        IDecimal* result = (IDecimal*)@new(16u);
        *(decimal*)result = stDecimal;
        return result;
    }

    // a CDotNetInstance (refcount at +4, GcRootObject at +12) holding the object
    internal static unsafe IDotNetInstance* CreateDotNetInstance(object pObject)
    {
        // The GC root at +12 is created before InitCDotNetInstance runs, and the object is stored
        // in it afterwards; the caller receives the reference added by AddRefIDotNetInstance.
        CDotNetInstance* pInstance = (CDotNetInstance*)@new(16u);
        CreateObject((GcRootObject*)((nint)pInstance + 12));
        InitCDotNetInstance(pInstance, null);
        SetObject((GcRootObject*)((nint)pInstance + 12), pObject);
        return AddRefIDotNetInstance(pInstance);
    }

    internal static unsafe object[] ConvertWLVarToNetVar(CSLevel* pclPile, int nNbParamPile, System.Reflection.ParameterInfo[] parameterInfos, STOperationDotNet* pstOperation)
    {
        // The counts must match exactly, so every parameter needs a value on the stack.
        if (nNbParamPile != parameterInfos.Length)
        {
            MemorizeException(GetOperationError(pstOperation), new System.Reflection.TargetParameterCountException(parameterInfos.Length + " parameters expected, " + nNbParamPile + " given."));
            return null;
        }
        object[] parameters = new object[nNbParamPile];
        for (int num = 0; num < nNbParamPile; num++)
        {
            object value = null;
            System.Type type = parameterInfos[num].ParameterType;
            // The parameters are the nNbParamPile 32-byte levels just below pclPile, the first one
            // lowest; for example with 3 parameters, parameter 0 is at pclPile-96 and parameter 2
            // at pclPile-32. A by-ref parameter is converted to its element type.
            if (ConvertWLVarToNetObject(&value, (CSLevel*)((nint)pclPile - (nNbParamPile - num) * 32), type.IsByRef ? type.GetElementType() : type, pstOperation) == 0)
            {
                return null;
            }
            parameters[num] = value;
        }
        return parameters;
    }

    internal static unsafe System.Type GetNetTypeFromLevel(CDotNetType* pType, CSLevel* pclNiveau, STOperationDotNet* pstOperation)
    {
        object value = null;
        // With no requested type, the level's own type decides the .NET value.
        if (ConvertWLVarToNetObject(&value, pclNiveau, null, pstOperation) == 0)
        {
            return null;
        }
        // A null value gives typeof(object), so member matching still has a type for that
        // position.
        return (value != null) ? value.GetType() : typeof(object);
    }

    // 0: the same type, 1: assignable, 2: convertible, 3: not compatible
    private static int GetParameterDistance(System.Reflection.ParameterInfo[] parameterInfos, System.Type[] types, int nNbParam)
    {
        // A count mismatch is always 3; when types is null only the count is compared, so the
        // distance is 0.
        if (parameterInfos.Length != ((types != null) ? types.Length : nNbParam))
        {
            return 3;
        }
        int nDistance = 0;
        for (int num = 0; types != null && num < types.Length; num++)
        {
            System.Type type = parameterInfos[num].ParameterType;
            type = type.IsByRef ? type.GetElementType() : type;
            // The worst parameter decides; for example parameters (object, long) with types
            // (string, int) give 1 for string to object and 2 for int to long, so the distance is
            // 2.
            int nParam = (type == types[num]) ? 0 : type.IsAssignableFrom(types[num]) ? 1 : (typeof(System.IConvertible).IsAssignableFrom(type) && typeof(System.IConvertible).IsAssignableFrom(types[num])) ? 2 : 3;
            nDistance = System.Math.Max(nDistance, nParam);
        }
        return nDistance;
    }

    private static unsafe T GetNearestMember<T>(T[] members, System.Func<T, System.Reflection.ParameterInfo[]> pGetParameters, System.Type[] types, int nNbParam, string sName, STOperationDotNet* pstOperation) where T : class
    {
        T result = null;
        // Starting at 3 keeps only compatible members, and the strict < keeps the first of equally
        // near members.
        int nBest = 3;
        foreach (T member in members)
        {
            int nDistance = GetParameterDistance(pGetParameters(member), types, nNbParam);
            if (nDistance < nBest)
            {
                result = member;
                nBest = nDistance;
            }
        }
        if (result == null)
        {
            MemorizeException(GetOperationError(pstOperation), new System.MissingMethodException("No " + sName + " accepts these " + nNbParam + " parameters."));
        }
        return result;
    }

    internal static unsafe System.Reflection.ConstructorInfo GetConstructorByParameters(CDotNetType* pType, CSLevel* pclPile, int nNbParamPile, STOperationDotNet* pstOperation)
    {
        System.Type[] types = ConvertWLangageTypeToNetTypeCustom(pType, pclPile, nNbParamPile, pstOperation);
        System.Type typeNet = GetTypeNetFromDotNetType(pType);
        return GetNearestMember(typeNet.GetConstructors(), constructor => constructor.GetParameters(), types, nNbParamPile, "constructor of " + typeNet.FullName, pstOperation);
    }

    internal static unsafe System.Reflection.MethodInfo GetMethodByName(CDotNetType* pcsld, char* pszNomMethode, System.Type[] tabGeneric, System.Type[] tabParametre, int nNbParam, STOperationDotNet* pstOperationDotNet)
    {
        string name = ToString(pszNomMethode);
        System.Type typeNet = GetTypeNetFromDotNetType(pcsld);
        System.Collections.Generic.List<System.Reflection.MethodInfo> methods = new System.Collections.Generic.List<System.Reflection.MethodInfo>();
        // FlattenHierarchy adds the public static methods of base types; public instance methods
        // of base types are returned without it.
        foreach (System.Reflection.MethodInfo method in typeNet.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy))
        {
            // Generic method definitions are considered only when generic arguments are given, and
            // plain methods only when they are not.
            if (method.Name != name || method.IsGenericMethodDefinition != (tabGeneric != null))
            {
                continue;
            }
            if (tabGeneric == null)
            {
                methods.Add(method);
            }
            else if (method.GetGenericArguments().Length == tabGeneric.Length)
            {
                methods.Add(method.MakeGenericMethod(tabGeneric));
            }
        }
        return GetNearestMember(methods.ToArray(), method => method.GetParameters(), tabParametre, nNbParam, "method " + typeNet.FullName + "." + name, pstOperationDotNet);
    }

    internal static unsafe System.Reflection.MethodInfo GetMethodByGenericName(CDotNetType* pType, STMethodeDotNet* pstMethode, System.Type[] tabTypeParametre, STOperationDotNet* pstOperation)
    {
        // A zero at +8 of pstMethode returns null without storing an error.
        if (*(int*)((nint)pstMethode + 8) == 0)
        {
            return null;
        }
        System.Type[] tabGeneric = GetMethodGenericParameterTab(pType, pstMethode, pstOperation);
        if (tabGeneric == null)
        {
            return null;
        }
        // The method name is read at +20 of pstMethode; with no parameter types the count passed
        // is 0.
        return GetMethodByName(pType, *(char**)((nint)pstMethode + 20), tabGeneric, tabTypeParametre, (tabTypeParametre != null) ? tabTypeParametre.Length : 0, pstOperation);
    }

    // the by-reference parameters back to their levels, and the returned value at the stack top
    internal static unsafe int ExportResultWL(char* pszTypeName, char* pszMethodName, char* pszParameters, STOperationDotNet* pstOperation, CSLevel* pclPile, int nNbParamPile, int bValeurRetour, object obj, object[] parameters, System.Reflection.ParameterInfo[] parameterInfos)
    {
        CXError* pclErreur = GetOperationError(pstOperation);
        for (int num = 0; num < nNbParamPile; num++)
        {
            if (parameterInfos[num].ParameterType.IsByRef)
            {
                // Invoke updates the parameters array, so each by-ref value is written back to the
                // same level that ConvertWLVarToNetVar read.
                ExportValueWL((CSLevel*)((nint)pclPile - (nNbParamPile - num) * 32), parameters[num], pclErreur);
            }
        }
        if (bValeurRetour != 0)
        {
            // The return value overwrites the level at pclPile itself.
            ExportValueWL(pclPile, obj, pclErreur);
        }
        return 1;
    }

    // the level's old content is released as its own type says before the value replaces it
    private static unsafe void ExportValueWL(CSLevel* pclNiveau, object value, CXError* pclErreur)
    {
        if (GetTypeNetFromTypeNatCustom(GetLevelType(pclNiveau)) == typeof(string))
        {
            CleanString((CWString*)pclNiveau);
        }
        else if (GetLevelType(pclNiveau) == 4130)
        {
            // a WL array: its elements are released as levels, then the array
            CWLCommunArray* pclTableau = *(CWLCommunArray**)pclNiveau;
            for (int num = 0; num < GetArraySize(pclTableau); num++)
            {
                // Each element is released through this same method with a null value, so nested
                // arrays and instances are released too.
                ExportValueWL((CSLevel*)((nint)GetArrayElements(pclTableau) + num * 32), null, pclErreur);
            }
            FreeArray(pclTableau);
        }
        else if (*(int*)((nint)pclNiveau + 28) != 0 && *(CDotNetInstance**)pclNiveau != null)
        {
            // The reference is dropped only for a level whose flag at +28 marks an instance
            // pointer, and only when that pointer is not null.
            NewRelease((CAddRefReleaseNoCheck*)((nint)(*(CDotNetInstance**)pclNiveau) + 4));
        }
        *(int*)pclNiveau = 0;
        // The new flag lands at +28, where the next ExportValueWL on this level reads it to decide
        // whether to release an instance.
        ushort eType = GetTypeFromObject(value, null, pclErreur, pclNiveau, (int*)((nint)pclNiveau + 28));
        ChangeType((CTypeCommun*)((nint)pclNiveau + 20), eType);
    }

    internal static unsafe void AddParameterArrayException(CXError* pclErreur, System.Exception pEx, char* pszTypeName, char* pszMethodName, char* pszParameters)
    {
        // Exceptions thrown by an invoked member arrive wrapped in a TargetInvocationException, so
        // the inner one's message is kept; the message reads like "Type.Method(params): message".
        System.Exception exception = (pEx is System.Reflection.TargetInvocationException && pEx.InnerException != null) ? pEx.InnerException : pEx;
        string message = ToString(pszTypeName) + "." + ToString(pszMethodName) + "(" + ToString(pszParameters) + "): " + exception.Message;
        fixed (char* pszMessage = message)
        {
            Memorize(pclErreur, pszMessage);
        }
    }

    // the .NET operator of the objects' types; a new instance holding its result, null on failure
    private static unsafe CDotNetInstance* NetInstanceOperator(string name, STOperationDotNet* pstOperation, params object[] operands)
    {
        System.Type[] types = System.Array.ConvertAll(operands, operand => operand.GetType());
        System.Reflection.MethodInfo method = null;
        foreach (System.Type type in types)
        {
            // The operand types are searched in order until one declares a public static method
            // with this name and exactly these parameter types.
            method = method ?? type.GetMethod(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public, null, types, null);
        }
        if (method == null)
        {
            // The error names the first operand's type.
            MemorizeException(GetOperationError(pstOperation), new System.MissingMethodException(types[0].FullName, name));
            return null;
        }
        try
        {
            // A null result is still wrapped in a new instance holding null; only a
            // TargetInvocationException is caught, and its inner exception is stored.
            return (CDotNetInstance*)CreateDotNetInstance(method.Invoke(null, operands));
        }
        catch (System.Reflection.TargetInvocationException ex)
        {
            MemorizeException(GetOperationError(pstOperation), ex.InnerException);
            return null;
        }
    }

    internal static unsafe int NetInstanceCompare(CDotNetInstance* pclObj1, CDotNetInstance* pclObj2)
    {
        // Comparer.Default orders null before any value and otherwise uses IComparable.
        return System.Collections.Comparer.Default.Compare(GetGcObject(pclObj1), GetGcObject(pclObj2));
    }

    internal static unsafe CDotNetInstance* NetInstanceOperatorPlus(CDotNetInstance* pclObj1, CDotNetInstance* pclObj2, STOperationDotNet* pstOperation)
    {
        return NetInstanceOperator("op_Addition", pstOperation, GetGcObject(pclObj1), GetGcObject(pclObj2));
    }

    internal static unsafe CDotNetInstance* NetInstanceOperatorMinus(CDotNetInstance* pclObj1, CDotNetInstance* pclObj2, STOperationDotNet* pstOperation)
    {
        return NetInstanceOperator("op_Subtraction", pstOperation, GetGcObject(pclObj1), GetGcObject(pclObj2));
    }

    internal static unsafe CDotNetInstance* NetInstanceOperatorTimes(CDotNetInstance* pclObj1, CDotNetInstance* pclObj2, STOperationDotNet* pstOperation)
    {
        return NetInstanceOperator("op_Multiply", pstOperation, GetGcObject(pclObj1), GetGcObject(pclObj2));
    }

    internal static unsafe CDotNetInstance* NetInstanceUnaryMinus(CDotNetInstance* pclObj, STOperationDotNet* pstOperation)
    {
        return NetInstanceOperator("op_UnaryNegation", pstOperation, GetGcObject(pclObj));
    }

    // *object: the object's value as an int
    internal static unsafe int NetInstanceOperatorStar(CDotNetInstance* pclObj, int* nValeur, STOperationDotNet* pstOperation)
    {
        try
        {
            *nValeur = System.Convert.ToInt32(GetGcObject(pclObj));
        }
        catch (System.Exception ex)
        {
            MemorizeException(GetOperationError(pstOperation), ex);
            return 0;
        }
        return 1;
    }
}
