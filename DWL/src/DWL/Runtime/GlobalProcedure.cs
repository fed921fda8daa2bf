/*
 * Calls a global WL procedure through the VM: Prepare clears the stack, AddParam pushes each
 * argument, and Execute runs procedure qwIdObjet and converts its result to pType.
 */
using System;


namespace WLangage.Runtime
{
	public class GlobalProcedure
	{
		public static void Prepare()
		{
			LiaisonInstance.PrepareAppel();
		}

		public static void AddParam(object oVal)
		{
			LiaisonInstance.AddParam( oVal );
		}

		public static unsafe object Execute(ulong qwIdObjet, Type pType)
		{
			object oRetour = null;
			if( Module1.RunGlobalProcedure( Module1.gpclAccesVM, qwIdObjet ) == 0 )
			{
				LiaisonInstance.xThrowVMError();
			}
			oRetour = LiaisonInstance.pGetReturnedValue( pType );
			LiaisonInstance.TermineAppel();
			return oRetour;
		}
	}
}
