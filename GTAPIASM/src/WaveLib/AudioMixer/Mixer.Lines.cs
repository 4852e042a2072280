using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WaveLib.AudioMixer
{
	#region MixerLines
	/// <summary>
	/// The lines of one side (playback or recording) of an open mixer device: its destinations
	/// of that side and the sources connected to them.
	/// </summary>
	public class MixerLines
	{
		private List<MixerLine> mLines = new List<MixerLine>();

		/// <summary>
		/// The first line of the given component type, or null when the side has none.
		/// </summary>
		public MixerLine GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE componentType)
		{
			foreach (MixerLine line in mLines)
			{
				if (line.ComponentType == componentType)
					return line;
			}
			return null;
		}

		/// <summary>
		/// Reads the destinations of the mixer type given, each followed by its sources.
		/// </summary>
		internal static MixerLines Read(IntPtr hMixer, int destinations, MixerType mixerType)
		{
			MixerLines lines = new MixerLines();
			for (int dest = 0; dest < destinations; dest++)
			{
				MIXERLINE line = GetLineInfo(hMixer, dest, 0, MIXER_GETLINEINFOF.DESTINATION);
				if (Mixer.MixerTypeOf(line.dwComponentType) != mixerType)
					continue;
				lines.mLines.Add(new MixerLine(hMixer, line));
				for (int src = 0; src < line.cConnections; src++)
					lines.mLines.Add(new MixerLine(hMixer, GetLineInfo(hMixer, dest, src, MIXER_GETLINEINFOF.SOURCE)));
			}
			return lines;
		}

		internal static MIXERLINE GetLineInfo(IntPtr hMixer, int destination, int source, MIXER_GETLINEINFOF flag)
		{
			MIXERLINE line = new MIXERLINE();
			line.cbStruct = (uint) Marshal.SizeOf(line);
			line.dwDestination = (uint) destination;
			line.dwSource = (uint) source;
			MixerNative.Check(FuncName.fnMixerGetLineInfo, MixerNative.mixerGetLineInfo(hMixer, ref line, (uint) MIXER_OBJECTFLAG.HMIXER | (uint) flag));
			return line;
		}
	}
	#endregion

	#region MixerLine
	/// <summary>
	/// One mixer line. Volume, VolumeMin and VolumeMax are the value and bounds of the line's
	/// volume control, read from the mixer each time.
	/// </summary>
	public class MixerLine
	{
		private IntPtr mHMixer;
		private MIXERLINE mLine;

		internal MixerLine(IntPtr hMixer, MIXERLINE line)
		{
			mHMixer = hMixer;
			mLine = line;
		}

		internal MIXERLINE_COMPONENTTYPE ComponentType
		{
			get{return mLine.dwComponentType;}
		}

		public int Volume
		{
			get
			{
				return (int) ControlValue(FuncName.fnMixerGetControlDetails, VolumeControl().dwControlID, 0);
			}
			set
			{
				ControlValue(FuncName.fnMixerSetControlDetails, VolumeControl().dwControlID, (uint) value);
			}
		}

		public int VolumeMin
		{
			get{return (int) VolumeControl().Bounds.dwMinimum;}
		}

		public int VolumeMax
		{
			get{return (int) VolumeControl().Bounds.dwMaximum;}
		}

		private MIXERCONTROL VolumeControl()
		{
			int size = Marshal.SizeOf(typeof(MIXERCONTROL));
			IntPtr pControl = Marshal.AllocHGlobal(size);
			try
			{
				MIXERLINECONTROLS mlc = new MIXERLINECONTROLS();
				mlc.cbStruct = (uint) Marshal.SizeOf(mlc);
				mlc.dwLineID = mLine.dwLineID;
				mlc.dwControlType = MIXERCONTROL_CONTROLTYPE.VOLUME;
				mlc.cControls = 1;
				mlc.cbmxctrl = (uint) size;
				mlc.pamxctrl = pControl;
				MixerNative.Check(FuncName.fnMixerGetLineControls, MixerNative.mixerGetLineControls(mHMixer, ref mlc, (uint) MIXER_OBJECTFLAG.HMIXER | (uint) MIXER_GETLINECONTROLSFLAG.ONEBYTYPE));
				return (MIXERCONTROL) Marshal.PtrToStructure(pControl, typeof(MIXERCONTROL));
			}
			finally
			{
				Marshal.FreeHGlobal(pControl);
			}
		}

		/// <summary>
		/// Gets (fnMixerGetControlDetails) or sets (fnMixerSetControlDetails) the uniform unsigned
		/// value of a control and returns the value it has after the call.
		/// </summary>
		private uint ControlValue(FuncName function, uint controlId, uint value)
		{
			int size = Marshal.SizeOf(typeof(MIXERCONTROLDETAILS_UNSIGNED));
			IntPtr pDetails = Marshal.AllocHGlobal(size);
			try
			{
				MIXERCONTROLDETAILS_UNSIGNED du = new MIXERCONTROLDETAILS_UNSIGNED();
				du.dwValue = value;
				Marshal.StructureToPtr(du, pDetails, false);
				bool set = function == FuncName.fnMixerSetControlDetails;
				uint flags = (uint) MIXER_OBJECTFLAG.HMIXER | (set ? (uint) MIXER_SETCONTROLDETAILSFLAG.VALUE : (uint) MIXER_GETCONTROLDETAILSFLAG.VALUE);
				MMErrors err;
				if (IntPtr.Size == 8)
				{
					MIXERCONTROLDETAILS64 mcd = new MIXERCONTROLDETAILS64();
					mcd.cbStruct = (uint) Marshal.SizeOf(mcd);
					mcd.dwControlID = controlId;
					mcd.cChannels = 1;
					mcd.cbDetails = (uint) size;
					mcd.paDetails = pDetails;
					err = set ? MixerNative.mixerSetControlDetails(mHMixer, ref mcd, flags) : MixerNative.mixerGetControlDetails(mHMixer, ref mcd, flags);
				}
				else
				{
					MIXERCONTROLDETAILS mcd = new MIXERCONTROLDETAILS();
					mcd.cbStruct = (uint) Marshal.SizeOf(mcd);
					mcd.dwControlID = controlId;
					mcd.cChannels = 1;
					mcd.cbDetails = (uint) size;
					mcd.paDetails = pDetails;
					err = set ? MixerNative.mixerSetControlDetails(mHMixer, ref mcd, flags) : MixerNative.mixerGetControlDetails(mHMixer, ref mcd, flags);
				}
				MixerNative.Check(function, err);
				du = (MIXERCONTROLDETAILS_UNSIGNED) Marshal.PtrToStructure(pDetails, typeof(MIXERCONTROLDETAILS_UNSIGNED));
				return du.dwValue;
			}
			finally
			{
				Marshal.FreeHGlobal(pDetails);
			}
		}
	}
	#endregion
}
