using System.Runtime.InteropServices;

namespace RalsaRex
{
	/// <summary>
	/// The control's coclass interface: its methods through _DGTSIPAPI and its events through
	/// _DGTSIPAPIEvents_Event. It carries the Guid of _DGTSIPAPI, and new GTSIPAPI() creates a
	/// GTSIPAPIClass.
	/// </summary>
	[ComImport, CoClass(typeof(GTSIPAPIClass)), Guid("F2A6A592-BBB1-41DF-9653-D069B4D5C977")]
	public interface GTSIPAPI : _DGTSIPAPI, _DGTSIPAPIEvents_Event
	{
	}
}
