/*
 * Exposes a FileSystemEventHandler whose calls pass the sender and event arguments as two
 * parameters to ExecuteDelegate.
 */
namespace WL;


public class CWLDelegate_void_FileSystemEventHandler_object_System_IO_FileSystemEventArgs : WLangage.Runtime.CWDDelegateWL
{
	private void fWLDelegate(object arg0, System.IO.FileSystemEventArgs arg1)
	{
		this.Enter();
		try
		{
			this.PrepareAppel(2);
			this.AddParam(arg0);
			this.AddParam(arg1);
			this.ExecuteDelegate(null);
		}
		finally
		{
			// In finally, so Exit pairs with Enter even when parameter setup or execution throws.
			this.Exit();
		}
	}

	public override object GetDelegate()
	{
		System.IO.FileSystemEventHandler result = new(this.fWLDelegate);
		return result;
	}
}
