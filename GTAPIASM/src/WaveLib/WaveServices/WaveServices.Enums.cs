/*
 * Names callback kinds held in bits 16–18; value & CALLBACK_TYPEMASK (0x70000) yields one, e.g.
 * CALLBACK_FUNCTION 0x30000, and CALLBACK_THREAD aliases CALLBACK_TASK.
 */
namespace WaveLib.WaveServices
{
	#region WaveServices inner enums
	public enum CallBackFlag
	{
		CALLBACK_TYPEMASK = 458752, //callback type mask
		CALLBACK_NULL = 0, //no callback
		CALLBACK_WINDOW = 65536, //dwCallback is a HWND
		CALLBACK_TASK = 131072, //dwCallback is a HTASK
		CALLBACK_FUNCTION = 196608, //dwCallback is a FARPROC
		CALLBACK_THREAD = CALLBACK_TASK, //thread ID replaces 16 bit task
		CALLBACK_EVENT = 327680, //dwCallback is an EVENT Handle
	}
	#endregion
}
