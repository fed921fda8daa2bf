/*
 * Bridges .NET code and the native WL VM, reached through Module1 and the shared handle
 * Module1.gpclAccesVM. Its static helpers form the call protocol that CWDDelegateWL and
 * GlobalProcedure follow. PrepareAppel clears the VM stack, AddParam pushes one typed level per
 * argument, a Run call executes, pGetReturnedValue converts the level on top, and TermineAppel
 * clears the stack again. A failed Run call goes to xThrowVMError. An instance pairs a context id
 * with a WL instance id and, when disposed, releases that instance in the VM.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics.SymbolStore;

// ReSharper disable InconsistentNaming
// ReSharper disable ParameterTypeCanBeEnumerable.Local
// ReSharper disable UnusedMember.Local
// ReSharper disable RedundantAssignment
// ReSharper disable ConvertToConstant.Local
// ReSharper disable EmptyConstructor
// ReSharper disable ArrangeThisQualifier
// ReSharper disable InconsistentlySynchronizedField
// ReSharper disable ConvertToConstant.Global

namespace WLangage.Runtime
{
	public class InternalConstructor
	{
		public InternalConstructor() { }
	}

	internal class Factory
	{
	}

	// A .NET string handed to WL: a CWString of the native half.
	internal struct CNetString
	{
	}

	public class LiaisonInstance : IDisposable
	{
		/// <summary>
		/// CWDDelegateWL.Enter and Exit take this lock. The explicit static constructor assigns it
		/// before any access to the field completes, so callers never see null.
		/// </summary>
		public static object m_GlobalLock;
		private int m_nIdentifiantContexte;
		private long m_nInstanceWL;
		private static Dictionary<long, Factory> ms_TabClasse;
		/// <summary>
		/// Holds weak references, so an entry does not keep its .NET object alive; Target becomes
		/// null once the object is collected.
		/// </summary>
		private static Dictionary<long, WeakReference> ms_TabInstance;
		private static long ms_nNextInstanceID;


		static LiaisonInstance()
		{
			CModuleInit.CheckInit();

			ms_TabClasse = new Dictionary<long, Factory>();
			ms_TabInstance = new Dictionary<long, WeakReference>();
			LiaisonInstance.m_GlobalLock = new object();
		}


		public static unsafe void AppelMethodeStatique( int nIdentifiantContexte, ulong qwIdObjet, uint dwIdCode, int nOptions )
		{
			// A nonzero result means success. The context id is narrowed to uint.
			if( Module1.RunStaticMethod( Module1.gpclAccesVM, (uint)nIdentifiantContexte, qwIdObjet, dwIdCode, nOptions ) == 0 )
			{
				LiaisonInstance.xThrowVMError();
			}
		}


		public long nGetInstanceWL()
		{
			long nIdentifiantWL = this.m_nInstanceWL;
			return nIdentifiantWL;
		}


		public static unsafe void xThrowVMError()
		{
			char* pszMessage = Module1.GetVMErrorMessage( Module1.gpclAccesVM );
			// ReSharper disable once ReturnValueOfPureMethodIsNotUsed
			Module1.ThrowException( pszMessage );
		}


		public static unsafe void TermVM()
		{
			Module1.EndVM(Module1.gpclAccesVM );
		}


		public static unsafe void PrepareAppel()
		{
			Module1.ClearStack( Module1.gpclAccesVM );
		}


		public static unsafe void TermineAppel()
		{
			Module1.ClearStack( Module1.gpclAccesVM );
		}


		public static unsafe void AddParam( object oVal )
		{
			Module1.PushType( Module1.gpclAccesVM, 0 );
			// The new top level sits at a fixed offset below the stack top. GetTypeFromObject
			// fills it from oVal and returns a type code, which ChangeType writes into the level,
			// replacing the 0 pushed above.
			CSLevel* pclNiveau = (CSLevel*)( (nint)Module1.GetStackTop( Module1.gpclAccesVM ) - 32 );
			ushort eType = Module1.GetTypeFromObject( oVal, null, null, pclNiveau, (int*)( (nint)pclNiveau + 28 ) );
			Module1.ChangeType( (CTypeCommun*)( (nint)pclNiveau + 20 ), eType );
		}


		public static unsafe object pGetReturnedValue( Type pType )
		{
			object oRetour = null;
			// Uses the same offset as AddParam, so this reads the level on top of the stack.
			CSLevel* pclNiveau = (CSLevel*)( (nint)Module1.GetStackTop( Module1.gpclAccesVM ) - 32 );
			Module1.ConvertWLVarToNetObject( &oRetour, pclNiveau, pType, null );
			return oRetour;
		}


		private LiaisonInstance( int nIdentifiantContexte, long nInstanceWL )
		{
			m_nIdentifiantContexte = nIdentifiantContexte;
			m_nInstanceWL = nInstanceWL;
		}


		private unsafe void __destroy()
		{
			if( Module1.gpclAccesVM != null )
			{
				// Release is skipped when there is no VM handle or IsVMEnded returns nonzero. Both
				// ids are narrowed to uint.
				if( Module1.IsVMEnded( Module1.gpclAccesVM ) == 0 )
				{
					// ReSharper disable once ReturnValueOfPureMethodIsNotUsed
					Module1.ReleaseInstance( Module1.gpclAccesVM, (uint)m_nIdentifiantContexte, (uint)m_nInstanceWL );
				}
			}
		}


		private static long __s_nEnregistreObjetNET(Object pclObjetNET)
		{
			// The counter is incremented before use, so the first call returns 1 and the second
			// returns 2; 0 is never handed out.
			ms_nNextInstanceID++;
			long _nLocalID = ms_nNextInstanceID;
			ms_TabInstance.Add(_nLocalID, new WeakReference(pclObjetNET) );
			return _nLocalID;
		}


		#region IDisposable private members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				__destroy();
			}
		}
		#endregion

		#region IDisposable public members
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
