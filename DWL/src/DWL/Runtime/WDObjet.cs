/*
 * Base type for WL values on the .NET side. Every member except eGetTypeWL, Equals, ToString and
 * the constructor calls Module1.ThrowException with the same code. A subclass therefore overrides
 * only what its type supports, and the rest keep throwing; the value returned after each call is a
 * placeholder. Equals and ToString are built on opEgal(WDObjet) and getString, so they work only
 * as far as those are overridden. WDClasse overrides the type code and clone.
 */
using System;

// ReSharper disable InconsistentNaming

namespace WLangage.Runtime
{
	 public class WDObjet
	{
		#region WDGeneric
		/// <summary>
		/// The base class and WDClasse return the same code, so a subclass needing another WL type
		/// must override this.
		/// </summary>
		public virtual ushort eGetTypeWL()
		{
			ushort wReturnValue = 37; // TypeConstantes.nTYPE_OBJET
			return wReturnValue;
		}

		/// <summary>
		/// The base clone throws instead of copying; a copyable subclass must override it.
		/// </summary>
		public virtual WDObjet pclGetClone()
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public override bool Equals(Object pclObject)
		{
			bool bEqual;
			Type type1 = null;
			type1 = this.GetType();
			Type type2 = null;
			// A null argument gives a null type, which never equals this object's type, so
			// Equals(null) is false.
			type2 = pclObject != null ? pclObject.GetType() : null;
			// Only exact runtime types match. A WDClasse compared with a plain WDObjet is false
			// without calling opEgal, while two WDClasse objects reach opEgal(WDObjet), which
			// throws unless overridden.
			if (type1 != type2)
			{
				bEqual = false;
			}
			else
			{
				// The cast cannot fail here, since both objects share one runtime type that
				// derives from WDObjet.
				WDObjet _pclWDObjet = (WDObjet )pclObject;
				bEqual = this.opEgal(_pclWDObjet);
			}
			return bEqual;
		}

		public override string ToString()
		{
			// On the base class getString throws, so ToString, and any formatting that calls it,
			// throws too.
			string chSortie = this.getString();
			return chSortie;
		}



		/// <summary>
		/// There are eight setValeur overloads: DateTime, Char*, Double, bool, String, Int64, Int32
		/// and WDObjet. Resolution goes by static type: an int argument binds to Int32 and a long
		/// to Int64. Overriding one overload leaves the others throwing.
		/// </summary>
		public virtual void setValeur(DateTime dtValeur)
		{
			Module1.ThrowException(200019u);
		}

		/// <summary>
		/// Takes a raw character pointer, so callers need an unsafe context.
		/// </summary>
		public virtual unsafe void setValeur(Char* szValeur)
		{
			Module1.ThrowException(200019u);
		}

		public virtual void setValeur(Double dValeur)
		{
			Module1.ThrowException(200019u);
		}

		public virtual void setValeur(bool bValeur)
		{
			Module1.ThrowException(200019u);
		}

		public virtual void setValeur(String strValeur)
		{
			Module1.ThrowException(200019u);
		}

		public virtual void setValeur(Int64 nValeur)
		{
			Module1.ThrowException(200019u);
		}

		public virtual void setValeur(Int32 nValeur)
		{
			Module1.ThrowException(200019u);
		}

		public virtual void setValeur(WDObjet pclWDObjet)
		{
			Module1.ThrowException(200019u);
		}

		/// <summary>
		/// Each of the five getters returns one .NET type, and all five throw here.
		/// </summary>
		public virtual string getString()
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual Int32 getInt()
		{
			Module1.ThrowException(200019u);
			return 0;
		}

		public virtual Int64 getLong()
		{
			Module1.ThrowException(200019u);
			return 0L;
		}

		public virtual double getDouble()
		{
			Module1.ThrowException(200019u);
			return 0d;
		}

		public virtual bool getBoolean()
		{
			Module1.ThrowException(200019u);
			return false;
		}

		/// <summary>
		/// Each binary operator has six overloads, taking String, double, bool, Int64, Int32 or
		/// WDObjet. x.opPlus(5) binds to the Int32 overload and x.opPlus(5.0) to the double one, so
		/// a subclass must override every operand type it accepts.
		/// </summary>
		public virtual WDObjet opPlus(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opPlus(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opPlus(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opPlus(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opPlus(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opPlus(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}


		/// <summary>
		/// opMoins takes the same six operand types as opPlus.
		/// </summary>
		public virtual WDObjet opMoins(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMoins(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMoins(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMoins(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMoins(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMoins(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}


		public virtual WDObjet opMult(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMult(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMult(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMult(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMult(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMult(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}


		/// <summary>
		/// opDiv lists double first but takes the same six operand types; declaration order has no
		/// effect on which overload a call binds to.
		/// </summary>
		public virtual WDObjet opDiv(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opDiv(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opDiv(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opDiv(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opDiv(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opDiv(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		/// <summary>
		/// The comparison families from here on return bool instead of WDObjet and take the same
		/// six operand types. The false after each throw is a placeholder.
		/// </summary>
		public virtual bool opSup(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSup(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSup(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSup(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSup(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSup(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}



		public virtual bool opSupEgal(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSupEgal(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSupEgal(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSupEgal(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSupEgal(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opSupEgal(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInf(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInf(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInf(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInf(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInf(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInf(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInfEgal(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInfEgal(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInfEgal(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInfEgal(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInfEgal(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opInfEgal(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgal(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgal(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgal(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgal(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgal(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		/// <summary>
		/// Equals calls this overload, so overriding it also defines Equals between objects of the
		/// same runtime type.
		/// </summary>
		public virtual bool opEgal(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opDiff(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opDiff(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opDiff(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opDiff(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opDiff(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opDiff(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		/// <summary>
		/// opInc, opDec and opMoinsUnaire take no operand and return a WDObjet; all three throw
		/// here.
		/// </summary>
		public virtual WDObjet opInc()
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opDec()
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMoinsUnaire()
		{
			Module1.ThrowException(200019u);
			return null;
		}

		/// <summary>
		/// opMod takes the same six operand types as the other arithmetic operators.
		/// </summary>
		public virtual WDObjet opMod(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMod(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMod(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMod(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMod(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		public virtual WDObjet opMod(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return null;
		}

		/// <summary>
		/// opCommencePar, opEgalSouple and opEgalTresSouple each return bool and take the same six
		/// operand types as the comparisons.
		/// </summary>
		public virtual bool opCommencePar(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opCommencePar(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opCommencePar(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opCommencePar(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opCommencePar(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opCommencePar(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalSouple(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalSouple(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalSouple(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalSouple(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalSouple(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalSouple(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalTresSouple(double _dOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalTresSouple(bool _bOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalTresSouple(String _strOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalTresSouple(Int64 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalTresSouple(Int32 _nOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		public virtual bool opEgalTresSouple(WDObjet pclOperande)
		{
			Module1.ThrowException(200019u);
			return false;
		}

		/// <summary>
		/// Returns a raw CAny pointer. The base throws, and callers need an unsafe context.
		/// </summary>
		public virtual unsafe CAny* _pclGetInternalValue()
		{
			Module1.ThrowException(200019u);
			return  null;
		}

		public WDObjet()
		{
		}
		#endregion
	}

	 /// <summary>
	 /// Overrides only the type code and clone, so every operator, setter and getter still throws
	 /// from WDObjet.
	 /// </summary>
	 public class WDClasse : WDObjet
	{
		public WDClasse()
		{
		}

		#region WDObjet
		/// <summary>
		/// Returns the same code as WDObjet.eGetTypeWL.
		/// </summary>
		public override ushort eGetTypeWL()
		{
			ushort wReturnValue = 37; // TypeConstantes.nTYPE_OBJET;
			return wReturnValue;
		}

		public override WDObjet pclGetClone()
		{
			// Unlike the base, this returns null without throwing, so a caller gets no copy and
			// must handle null.
			WDClasse _pclWDObjetClone = null;
			return _pclWDObjetClone;
		}
		#endregion
	}
}
