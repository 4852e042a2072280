/*
 * Declares the constants and marshalling layouts for calling the Windows multimedia mixer API from
 * managed code. The flag enums carry the raw numbers that native functions expect. The
 * control-type enum packs bit fields, which the MIXERCONTROL_CT_CLASS masks take apart. The
 * structs fix byte offsets and Unicode string widths so that Marshal can copy them to and from
 * native memory. The details structs describe one element of the per-channel array that paDetails
 * points to.
 */
using System;
using System.Runtime.InteropServices;

namespace WaveLib.AudioMixer
{
	#region Enums
	/// <summary>
	/// Numbered from 0 in declaration order, so fnWaveInOpen is 0, fnMixerOpen is 6 and fnCustom is
	/// 14.
	/// </summary>
	internal enum FuncName
	{
		fnWaveInOpen,
		fnWaveInClose,
		fnWaveInGetDevCaps,

		fnWaveOutOpen,
		fnWaveOutClose,
		fnWaveOutGetDevCaps,

		fnMixerOpen,
		fnMixerGetID,
		fnMixerClose,
		fnMixerGetLineInfo,
		fnMixerGetLineControls,
		fnMixerGetControlDetails,
		fnMixerSetControlDetails,
		fnMixerGetDevCaps,

		fnCustom
	}
	/// <summary>
	/// Receives the mixer handle and the id of the changed line; the control variant below passes a
	/// control id instead.
	/// </summary>
	internal delegate void CallbackWindowLineChangeHandler(IntPtr hMixer, uint lineId);
	internal delegate void CallbackWindowControlChangeHandler(IntPtr hMixer, uint controlId);
	/// <summary>
	/// Left and Channel_1 share value 1, and Right and Channel_2 share 2, so ToString or a switch
	/// cannot tell those pairs apart.
	/// </summary>
	public enum Channel
	{
		//values according to MIXERCONTROLDETAILS
		Uniform = 0,
		Left = 1,
		Right = 2,
		//values according to offset  /4
		Channel_1 = 1,
		Channel_2 = 2,
		Channel_3 = 3,
		Channel_4 = 4
	}
	public enum MixerType
	{
		Playback = 0,
		Recording = 1
	}

	/// <summary>
	/// QUERYMASK covers the low four bits that hold the query kind; flags &amp; QUERYMASK yields
	/// VALUE (0) or LISTTEXT (1).
	/// </summary>
	public enum MIXER_GETCONTROLDETAILSFLAG
	{
		VALUE       = (0x00000000),
		LISTTEXT    = (0x00000001),

		QUERYMASK   = (0x0000000F)
	}

	public enum MIXER_GETLINECONTROLSFLAG
	{
		ALL         = (0x00000000),
		ONEBYID     = (0x00000001),
		ONEBYTYPE   = (0x00000002),

		QUERYMASK   = (0x0000000F)
	}

	public enum MIXER_GETLINEINFOF
	{
		DESTINATION        = (0x00000000),
		SOURCE             = (0x00000001),
		LINEID             = (0x00000002),
		COMPONENTTYPE      = (0x00000003),
		TARGETTYPE         = (0x00000004),

		QUERYMASK          = (0x0000000F)
	} 

	/// <summary>
	/// The uint base is needed because HANDLE is 0x80000000, beyond int's range. Bits 28–30 name
	/// the device kind and HANDLE ORs in bit 31, e.g. HWAVEOUT = 0x10000000 | 0x80000000 =
	/// 0x90000000.
	/// </summary>
	public enum MIXER_OBJECTFLAG : uint
	{
		HANDLE      = (0x80000000),

		MIXER       = (0x00000000),
		HMIXER      = MIXER | HANDLE,
							
		WAVEOUT     = (0x10000000),
		HWAVEOUT    = WAVEOUT | HANDLE,
							
		WAVEIN      = (0x20000000),
		HWAVEIN     = WAVEIN | HANDLE,
							
		MIDIOUT     = (0x30000000),
		HMIDIOUT    = MIDIOUT | HANDLE,
							
		MIDIIN      = (0x40000000),
		HMIDIIN     = MIDIIN | HANDLE,

		AUX         = (0x50000000)
	}

	public enum MIXER_SETCONTROLDETAILSFLAG : uint
	{
		VALUE		= (0x00000000),
		CUSTOM		= (0x00000001),

		QUERYMASK   = (0x0000000F)
	}

	/// <summary>
	/// The uint base is needed because DISABLED uses bit 31; the members are separate bits that can
	/// be ORed together.
	/// </summary>
	public enum MIXERCONTROL_CONTROLFLAG : uint
	{
		UNIFORM		= (0x00000001),
		MULTIPLE    = (0x00000002),
		DISABLED	= (0x80000000)
	} 

	/// <summary>
	/// Each value packs a class into bits 28–31, a subclass into bits 24–27 and units into bits
	/// 16–23, plus a small index for variants. For example, VOLUME = FADER + 1 = 0x50030001 splits
	/// under the MIXERCONTROL_CT_CLASS masks into class 0x50000000 (FADER) and units 0x00030000
	/// (UNSIGNED).
	/// </summary>
	public enum MIXERCONTROL_CONTROLTYPE : uint
	{
		CUSTOM          = (0x00000000),
							
		BOOLEANMETER    = (0x10010000),

		SIGNEDMETER     = (0x10020000),

		PEAKMETER       = (SIGNEDMETER + 1),

		UNSIGNEDMETER   = (0x10030000),

		BOOLEAN         = (0x20010000),

		ONOFF           = (BOOLEAN + 1),

		MUTE            = (BOOLEAN + 2),

		MONO            = (BOOLEAN + 3),

		LOUDNESS        = (BOOLEAN + 4),

		STEREOENH       = (BOOLEAN + 5),

		BASS_BOOST      = (BOOLEAN + 0x00002277),

		BUTTON          = (0x21010000),

		DECIBELS        = (0x30040000),

		SIGNED          = (0x30020000),

		UNSIGNED        = (0x30030000),

		PERCENT         = (0x30050000),

		SLIDER          = (0x40020000),

		PAN             = (SLIDER + 1),

		QSOUNDPAN       = (SLIDER + 2),

		FADER           = (0x50030000),

		VOLUME          = (FADER + 1),

		BASS            = (FADER + 2),

		TREBLE          = (FADER + 3),

		EQUALIZER       = (FADER + 4),

		SINGLESELECT    = (0x70010000),

		MUX             = (SINGLESELECT + 1),

		MULTIPLESELECT  = (0x71010000),

		MIXER           = (MULTIPLESELECT + 1), 

		MICROTIME       = (0x60030000),

		MILLITIME       = (0x61030000)
	} 

	/// <summary>
	/// MASK, MIXERCONTROL_CT_SUBCLASS_MASK and MIXERCONTROL_CT_UNITS_MASK isolate the three fields
	/// of a control type. Several members share 0 or 0x01000000, so they mean something only after
	/// ANDing with the matching mask, and ToString may print another name.
	/// </summary>
	public enum MIXERCONTROL_CT_CLASS : uint
	{
		MASK = 0xF0000000,
		CUSTOM = 0x00000000,
		METER = 0x10000000,
		SWITCH = 0x20000000,
		NUMBER = 0x30000000,
		SLIDER = 0x40000000,
		FADER = 0x50000000,
		TIME = 0x60000000,
		LIST = 0x70000000,

		MIXERCONTROL_CT_SUBCLASS_MASK = 0x0F000000,
		MIXERCONTROL_CT_SC_SWITCH_BOOLEAN = 0x00000000,
		MIXERCONTROL_CT_SC_SWITCH_BUTTON = 0x01000000,
		MIXERCONTROL_CT_SC_METER_POLLED = 0x00000000,

		MIXERCONTROL_CT_SC_TIME_MICROSECS = 0x00000000,
		MIXERCONTROL_CT_SC_TIME_MILLISECS = 0x01000000,

		MIXERCONTROL_CT_SC_LIST_SINGLE = 0x00000000,
		MIXERCONTROL_CT_SC_LIST_MULTIPLE = 0x01000000,

		MIXERCONTROL_CT_UNITS_MASK  = 0x00FF0000,
		MIXERCONTROL_CT_UNITS_CUSTOM  = 0x00000000,
		MIXERCONTROL_CT_UNITS_BOOLEAN  = 0x00010000,
		MIXERCONTROL_CT_UNITS_SIGNED  = 0x00020000,
		MIXERCONTROL_CT_UNITS_UNSIGNED  = 0x00030000,
		MIXERCONTROL_CT_UNITS_DECIBELS = 0x00040000,
		MIXERCONTROL_CT_UNITS_PERCENT = 0x00050000
	}

	/// <summary>
	/// The uint base is needed because SOURCE is bit 31; the members are independent bits, e.g. an
	/// active source line has 0x80000001.
	/// </summary>
	public enum MIXERLINE_LINEFLAG : uint
	{
		ACTIVE		= (0x00000001),
		DISCONNECTED= (0x00008000),
		SOURCE		= (0x80000000)
	} 

	/// <summary>
	/// Destination types run from 0 to 8 and source types from 0x1000 to 0x100A. The *_LAST members
	/// alias the final entry, so FIRST..LAST are inclusive ranges that tell destinations from
	/// sources.
	/// </summary>
	public enum MIXERLINE_COMPONENTTYPE
	{
		DST_FIRST       = (0x00000000),
		DST_UNDEFINED	= (DST_FIRST + 0),//(0)
		DST_DIGITAL		= (DST_FIRST + 1), //(1)
		DST_LINE		= (DST_FIRST + 2), //(2)
		DST_MONITOR		= (DST_FIRST + 3), //(3)
		DST_SPEAKERS	= (DST_FIRST + 4), //(4)
		DST_HEADPHONES	= (DST_FIRST + 5),//(5)
		DST_TELEPHONE	= (DST_FIRST + 6), //(6)
		DST_WAVEIN		= (DST_FIRST + 7), //(7)
		DST_VOICEIN     = (DST_FIRST + 8), //(8)
		DST_LAST		= (DST_FIRST + 8), //(8)

		SRC_FIRST       = (0x00001000), //(0x00001000)
		SRC_UNDEFINED   = (SRC_FIRST + 0), //(0x00001000)
		SRC_DIGITAL     = (SRC_FIRST + 1), //(0x00001001)
		SRC_LINE        = (SRC_FIRST + 2), //(0x00001002)
		SRC_MICROPHONE  = (SRC_FIRST + 3), //(0x00001003)
		SRC_SYNTHESIZER = (SRC_FIRST + 4), //(0x00001004)
		SRC_COMPACTDISC = (SRC_FIRST + 5), //(0x00001005)
		SRC_TELEPHONE   = (SRC_FIRST + 6), //(0x00001006)
		SRC_PCSPEAKER   = (SRC_FIRST + 7), //(0x00001007)
		SRC_WAVEOUT		= (SRC_FIRST + 8), //(0x00001008)
		SRC_AUXILIARY   = (SRC_FIRST + 9), //(0x00001009)
		SRC_ANALOG      = (SRC_FIRST + 10),//(0x0000100A)
		SRC_LAST        = (SRC_FIRST + 10)
	} 

	/// <summary>
	/// Codes fall into three ranges: general 0–21, wave 32–35 and mixer 1024–1026. Each range ends
	/// with a *_LASTERROR alias of its final member.
	/// </summary>
	public enum MMErrors
	{
		MMSYSERR_NOERROR	  	= (0),
		MMSYSERR_ERROR		  	= (1),
		MMSYSERR_BADDEVICEID  	= (2),
		MMSYSERR_NOTENABLED   	= (3),
		MMSYSERR_ALLOCATED	  	= (4),
		MMSYSERR_INVALHANDLE  	= (5),
		MMSYSERR_NODRIVER	  	= (6),
		MMSYSERR_NOMEM		  	= (7),
		MMSYSERR_NOTSUPPORTED 	= (8),
		MMSYSERR_BADERRNUM    	= (9),
		MMSYSERR_INVALFLAG    	= (10),
		MMSYSERR_INVALPARAM   	= (11),
		MMSYSERR_HANDLEBUSY   	= (12),
		MMSYSERR_INVALIDALIAS 	= (13),
		MMSYSERR_BADDB		  	= (14),
		MMSYSERR_KEYNOTFOUND  	= (15),
		MMSYSERR_READERROR	  	= (16),
		MMSYSERR_WRITEERROR	  	= (17),
		MMSYSERR_DELETEERROR  	= (18),
		MMSYSERR_VALNOTFOUND  	= (19),
		MMSYSERR_NODRIVERCB   	= (20),
		MMSYSERR_MOREDATA       = (21),
		MMSYSERR_LASTERROR    	= (21),

		//Wave errors
		WAVERR_BADFORMAT	= (32),    /* unsupported wave format */
		WAVERR_STILLPLAYING	= (33),    /* still something playing */
		WAVERR_UNPREPARED	= (34),    /* header not prepared */
		WAVERR_SYNC          = (35),
		WAVERR_LASTERROR     = (35),
						
		//mixer errors
		MIXERR_INVALLINE        = (1024),
		MIXERR_INVALCONTROL     = (1025),
		MIXERR_INVALVALUE       = (1026),
		MIXERR_LASTERROR        = (1026)
							
	}
	#endregion

	#region Structures
	/// <summary>
	/// Unicode ByValTStr sizes count chars, so szShortName takes 32 bytes and szName 128. Adding 20
	/// bytes of leading uints and the two 24-byte unions gives a marshalled size of 228 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROL
	{
		public uint cbStruct; //size of structure
		public uint dwControlID; //control id
		public uint dwControlType; //MIXERCONTROL_CONTROLTYPE_xxx
		public uint fdwControl; //MIXERCONTROL_CONTROLF_xxx
		public uint cMultipleItems; //if MIXERCONTROL_CONTROLF_MULTIPLE set
		/*
		* Applications can communicate information about controls
		* via two fields in the MIXERCONTROL structure:
		* 
		* szName
		* 
		*     the suggested name of the MIXERCONTROL -- this may be
		*     used as the label of an edit field used for that control
		*     in user-interfaces
		*
		* szShortName
		*
		*     the suggested short name of the MIXERCONTROL -- again,
		*     this may be used as an alternative for user-interfaces
		*     that prefer a shorter label for control -- for example,
		*     "Vol" or "Gain" instead of "Volume".         
		*/
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=16)]
		public string szShortName; //short name of control
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=64)]
		public string szName; //name of control
		public MIXERCONTROL_BOUNDS Bounds; //boundary
		public MIXERCONTROL_METRICS Metrics; //metrics as	used by apps
	} 

	/// <summary>
	/// Members at the same offset share bytes, so a bound reads as signed or unsigned, e.g.
	/// 0xFFFFFFFF is lMinimum -1 or dwMinimum 4294967295. dwReserved_5 and Size=24 reserve the full
	/// six-uint span.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size=24)]
	public struct MIXERCONTROL_BOUNDS
	{
		[FieldOffset(0)]
		public int lMinimum;      // signed minimum for this control
		[FieldOffset(4)]
		public int lMaximum;      // signed maximum for this control
		[FieldOffset(0)]
		public uint dwMinimum;    // unsigned minimum for this control
		[FieldOffset(4)]
		public uint dwMaximum;    // unsigned maximum for this control
		[FieldOffset(20)]
		public uint dwReserved_5; // the union is dwReserved[6] long
	}

	/// <summary>
	/// cSteps and cbCustomData share offset 0. Size=24 matches MIXERCONTROL_BOUNDS, which keeps
	/// MIXERCONTROL at 228 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size=24)]
	public struct MIXERCONTROL_METRICS
	{
		[FieldOffset(0)]
		public uint cSteps;       // # of steps between min & max
		[FieldOffset(0)]
		public uint cbCustomData; // size in Byte of custom data
		[FieldOffset(20)]
		public uint dwReserved_5; // the union is dwReserved[6] long
	}

	/// <summary>
	/// The offsets assume 4-byte pointers: hwndOwner overlays cMultipleItems at 12 and paDetails
	/// sits at 20, giving 24 bytes when IntPtr.Size is 4.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=2, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROLDETAILS
	{
		[FieldOffset(0)]
		public uint cbStruct;       // size in Byte of MIXERCONTROLDETAILS
		[FieldOffset(4)]
		public uint dwControlID;    // control id to get/set details on 
		[FieldOffset(8)]
		public uint cChannels;      // number of channels in paDetails array
		[FieldOffset(12)]
		public IntPtr hwndOwner;	// for MIXER_SETCONTROLDETAILSF_CUSTOM
		[FieldOffset(12)]
		public uint cMultipleItems;// if _MULTIPLE, the number of items per channel
		[FieldOffset(16)]
		public uint cbDetails;     // size of _one_ details_XX struct
		[FieldOffset(20)]
		public IntPtr paDetails;    // pointer to array of details_XX structs   
	} 
	/// <summary>
	/// The same fields laid out for 8-byte pointers: cbDetails moves to 20 so that an 8-byte
	/// hwndOwner at 12 ends before it, and paDetails at 24 brings the size to 32 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=2, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROLDETAILS64
	{
		[FieldOffset(0)]
		public uint cbStruct; //size in Byte of MIXERCONTROLDETAILS
		[FieldOffset(4)]
		public uint dwControlID; //control id to get/set details on 
		[FieldOffset(8)]
		public uint cChannels; //number of channels in paDetails array
		[FieldOffset(12)]
		public IntPtr hwndOwner; //for MIXER_SETCONTROLDETAILSF_CUSTOM
		[FieldOffset(12)]
		public uint cMultipleItems; //if _MULTIPLE, the number of items per channel
		[FieldOffset(20)]
		public uint cbDetails; //size of _one_ details_XX struct
		[FieldOffset(24)]
		public IntPtr paDetails; //pointer to array of details_XX structs   
	} 
	/// <summary>
	/// Holds one 4-byte value per channel or item in the array that paDetails points to.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROLDETAILS_BOOLEAN
	{
		uint fValue;
	}
	/// <summary>
	/// Marshals to 136 bytes: two uints followed by a 64-char Unicode name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROLDETAILS_LISTTEXT
	{
		public uint dwParam1;
		public uint dwParam2;

		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=64)]
		public string szName;
	}
	/// <summary>
	/// This struct and the unsigned form are each 4 bytes, one element per channel of the paDetails
	/// array.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROLDETAILS_SIGNED
	{
		public int value;
	}
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct MIXERCONTROLDETAILS_UNSIGNED
	{
		public uint dwValue;
	}

	/// <summary>
	/// dwControlID and dwControlType share offset 8, so by-id and by-type lookups fill the same
	/// slot. pamxctrl at 20 gives 24 bytes when IntPtr.Size is 4.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=1, CharSet=CharSet.Unicode)]
	public struct MIXERLINECONTROLS
	{
		[FieldOffset(0)]
		public uint cbStruct;        // size in Byte of MIXERLINECONTROLS
		[FieldOffset(4)]
		public uint dwLineID;        // line id (from MIXERLINE.dwLineID)
		[FieldOffset(8)]
		public uint dwControlID;     // MIXER_GETLINECONTROLSF_ONEBYID
		[FieldOffset(8)]
		public MIXERCONTROL_CONTROLTYPE dwControlType;// MIXER_GETLINECONTROLSF_ONEBYTYPE
		[FieldOffset(12)]
		public uint cControls;        // count of controls pmxctrl points to
		[FieldOffset(16)]
		public uint cbmxctrl;        // size in Byte of _one_ MIXERCONTROL
		[FieldOffset(20)]
		public IntPtr pamxctrl;       // pointer to first MIXERCONTROL array
	} 

	/// <summary>
	/// With 4-byte pointers the fields add up to 280 bytes: 40 for counters, ids and dwUser, 32 and
	/// 128 for the names, and 80 for Target. An 8-byte dwUser makes it 284, because Pack=2 adds no
	/// padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Unicode)]
	internal struct MIXERLINE
	{
		public uint cbStruct;    // size of MIXERLINE structure
		public uint dwDestination; // zero based destination index
		public uint dwSource;      // zero based source index (if source)
		public uint dwLineID;      // unique line id for mixer device
		public uint fdwLine;       // state/information about line 
		public IntPtr dwUser;      // driver specific information 
		public MIXERLINE_COMPONENTTYPE dwComponentType; // component type line connects to
		public uint cChannels;     // number of channels line supports
		public uint cConnections;  // number of connections [possible]
		public uint cControls;     // number of controls at this line
		/*
		*  Applications can communicate information about controls
		*  via two fields in the MIXERLINE structure:
		* 
		*  szName
		* 
		*      the suggested name of the MIXERLINE -- this may be
		*      used as the label of an edit field or an
		*      options text string that is associated with the
		*      MIXERLINE lines
		*
		*  szShortName
		*
		*      the suggested short name of the MIXERLINE -- again,
		*      this may be used as an alternate control text string
		*      that is associated with the MIXERLINE
		*/
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=16)]
		public string szShortName; // short name (if appl. desires)
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=64)]
		public string szName;      // name of line
		public MIXERLINETARGET Target;      // target information
	} 
	/// <summary>
	/// Marshals to 80 bytes: 16 for ids and version, then a 32-char Unicode product name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2, CharSet=CharSet.Unicode)]
	public struct MIXERLINETARGET
	{
		public uint dwType; //MIXERLINE_TARGETTYPE_xxxx
		public uint dwDeviceID; //target device ID of device type
		public ushort wMid; //of target device
		public ushort wPid; //of target device
		public uint vDriverVersion; //of target device
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
		public string szPname; //of target device
	} 
	/// <summary>
	/// Also 80 bytes, but its ids and version use signed types, so a value with the top bit set
	/// reads as negative here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2, CharSet = CharSet.Unicode)]
	public struct MIXERCAPS
	{
		public short wMid; //mfg identifier
		public short wPid; //product identifier
		public int vDriverVersion; //version of the driver
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
		public string szPname; //product name
		public int fdwSupport; //misc. support bits
		public int cDestinations; //count of destinations
	} 
	#endregion
}
