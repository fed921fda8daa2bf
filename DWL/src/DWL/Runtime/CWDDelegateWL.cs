/*
 * Lets .NET code call a WL procedure held by the VM, either directly or as a delegate or event
 * handler. AttachWL stores the object and method ids. A call then runs PrepareAppel, one AddParam
 * per argument, then ExecuteDelegate, with Enter and Exit taking the lock shared with
 * LiaisonInstance.
 */
using System;
using System.Threading;
using System.Reflection;

namespace WLangage.Runtime
{
	public class CWDDelegateWL
	{
		private IntPtr m_nMethodID;
		private IntPtr m_nObjectID;

		static CWDDelegateWL()
		{
			CModuleInit.CheckInit();
		}

		protected void Enter()
		{
			Monitor.Enter(LiaisonInstance.m_GlobalLock);
		}

		protected void PrepareAppel(int nNbrParam)
		{
			LiaisonInstance.PrepareAppel();
		}

		protected void AddParam(Object oVal)
		{
			LiaisonInstance.AddParam(oVal);
		}

		protected unsafe Object ExecuteDelegate(Type pType)
		{
			Object _oRetour = null;
			// Both ids are narrowed to uint through ToInt32, which throws OverflowException if a
			// value exceeds the Int32 range.
			if (Module1.RunDelegateProcedure(Module1.gpclAccesVM, (uint)m_nObjectID.ToInt32(), (uint)m_nMethodID.ToInt32()) == 0)
			{
				LiaisonInstance.xThrowVMError();
			}
			// The result must be read before TermineAppel clears the VM stack it sits on.
			_oRetour = LiaisonInstance.pGetReturnedValue(pType);
			LiaisonInstance.TermineAppel();
			// Keeps this object reachable until the native call and the result read have finished.
			GC.KeepAlive(this);
			return _oRetour;
		}

		protected void ExecuteDelegateEvents(object src, System.EventArgs args)
		{
			PrepareAppel(2);
			AddParam(src);
			AddParam(args);
			ExecuteDelegate(null);
		}

		protected void Exit()
		{
			Monitor.Exit(LiaisonInstance.m_GlobalLock);
		}

		public void AttachWL(IntPtr nObjectID, IntPtr nMethodID)
		{
			m_nObjectID = nObjectID;
			m_nMethodID = nMethodID;
		}

		public void AddHandlerToEvent(object EventSource, string sEvent)
		{
			object _pclDelegate = null;
			EventInfo pclEventInfo = null;

			Type type = null;
			type = EventSource.GetType();
			if (type == null)
				return;
			pclEventInfo = type.GetEvent(sEvent);
			if (pclEventInfo == null)
				return;
			// The base GetDelegate returns null, so unless a subclass overrides it, this returns
			// without attaching a handler.
			_pclDelegate = GetDelegate();
			if (_pclDelegate == null)
				return;
			pclEventInfo.AddEventHandler( EventSource, (Delegate )_pclDelegate );
		}

		public virtual object GetDelegate(string sTypeDelegate)
		{
			Object _pclDelegate = null;
			Type type = null;
			// here we simulate GetDelegate() which will be called from the child
			// class corresponding to a typed delegate (also called "message 
			// handler" in the IDE)
			_pclDelegate = GetDelegate();
			if (_pclDelegate == null)
			{
				// With throwOnError set to true, an unknown type name throws instead of returning
				// null.
				type = Type.GetType(sTypeDelegate, true);
				_pclDelegate = Delegate.CreateDelegate(type, this, "fWLDelegate");
			}
			return _pclDelegate;
		}

		public virtual Object GetDelegate()
		{
			Object pclDelegate = null;
			return pclDelegate;
		}
	}
}
