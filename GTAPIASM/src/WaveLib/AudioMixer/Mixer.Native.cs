/*
 * Gives the mixer classes P/Invoke access to winmm.dll and turns a failing MMErrors result into a
 * MixerException. Callers pass each return code to Check along with a FuncName, so every mixer
 * failure surfaces as one exception type whose message names both the call and the code.
 */
using System;
using System.Runtime.InteropServices;

namespace WaveLib.AudioMixer
{
	#region winmm.dll mixer functions
	/// <summary>
	/// The winmm.dll mixer functions the mixer classes call. Handles are passed with
	/// MIXER_OBJECTFLAG.HMIXER. The control details structure has its 64-bit layout
	/// (MIXERCONTROLDETAILS64) when pointers are 8 bytes long.
	/// </summary>
	internal class MixerNative
	{
		[DllImport("winmm.dll")]
		public static extern uint mixerGetNumDevs();

		/// <summary>
		/// Using the W entry point with CharSet.Unicode makes the runtime marshal the name strings
		/// in MIXERCAPS as UTF-16.
		/// </summary>
		[DllImport("winmm.dll", CharSet=CharSet.Unicode, EntryPoint="mixerGetDevCapsW")]
		public static extern MMErrors mixerGetDevCaps(IntPtr uMxId, ref MIXERCAPS pmxcaps, uint cbmxcaps);

		/// <summary>
		/// The opened handle comes back through phmx and stays valid until it is passed to
		/// mixerClose.
		/// </summary>
		[DllImport("winmm.dll")]
		public static extern MMErrors mixerOpen(out IntPtr phmx, uint uMxId, IntPtr dwCallback, IntPtr dwInstance, uint fdwOpen);

		[DllImport("winmm.dll")]
		public static extern MMErrors mixerClose(IntPtr hmx);

		[DllImport("winmm.dll", CharSet=CharSet.Unicode, EntryPoint="mixerGetLineInfoW")]
		public static extern MMErrors mixerGetLineInfo(IntPtr hmxobj, ref MIXERLINE pmxl, uint fdwInfo);

		[DllImport("winmm.dll", CharSet=CharSet.Unicode, EntryPoint="mixerGetLineControlsW")]
		public static extern MMErrors mixerGetLineControls(IntPtr hmxobj, ref MIXERLINECONTROLS pmxlc, uint fdwControls);

		[DllImport("winmm.dll", CharSet=CharSet.Unicode, EntryPoint="mixerGetControlDetailsW")]
		public static extern MMErrors mixerGetControlDetails(IntPtr hmxobj, ref MIXERCONTROLDETAILS pmxcd, uint fdwDetails);

		/// <summary>
		/// The overload is picked at compile time from the structure type the caller passes, and
		/// both overloads reach the same entry point.
		/// </summary>
		[DllImport("winmm.dll", CharSet=CharSet.Unicode, EntryPoint="mixerGetControlDetailsW")]
		public static extern MMErrors mixerGetControlDetails(IntPtr hmxobj, ref MIXERCONTROLDETAILS64 pmxcd, uint fdwDetails);

		[DllImport("winmm.dll")]
		public static extern MMErrors mixerSetControlDetails(IntPtr hmxobj, ref MIXERCONTROLDETAILS pmxcd, uint fdwDetails);

		[DllImport("winmm.dll")]
		public static extern MMErrors mixerSetControlDetails(IntPtr hmxobj, ref MIXERCONTROLDETAILS64 pmxcd, uint fdwDetails);

		/// <summary>Throws a MixerException naming the function when it did not return MMSYSERR_NOERROR.</summary>
		public static void Check(FuncName function, MMErrors errorCode)
		{
			// Any other code throws, including values the enum has no member for.
			if (errorCode != MMErrors.MMSYSERR_NOERROR)
				throw new MixerException(function, errorCode);
		}
	}
	#endregion

	#region MixerException
	internal class MixerException : Exception
	{
		/// <summary>
		/// The text is the function's enum name, then " failed: ", then the error's member name, or
		/// its number when the enum has no member for it.
		/// </summary>
		public MixerException(FuncName function, MMErrors errorCode)
			: base(function.ToString() + " failed: " + errorCode.ToString())
		{
		}
	}
	#endregion
}
