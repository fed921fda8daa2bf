using System;
// ReSharper disable InconsistentNaming

class CModuleInit : IDisposable
{
	/// <summary>
	/// Created once by the type initializer on first static access, such as CheckInit, running
	/// gInitModule.
	/// </summary>
	public static CModuleInit	gpclModuleInit = new CModuleInit( );

	public CModuleInit()
	{
		Module1.gInitModule();
	}

	private void __dtor()
	{
		Module1.gTermModule();
	}

	public static void CheckInit()
	{
		// External calls to this function allow us to bump the class constructor,
		//  which should then call the single instance constructor
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Only an explicit Dispose reaches gTermModule.
			__dtor();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
