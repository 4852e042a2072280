using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WaveLib.AudioMixer
{
	#region Mixers
	/// <summary>
	/// The system's mixer devices, split into a playback side and a recording side. A device
	/// belongs to a side when it has a destination line of that side (see Mixer.MixerTypeOf).
	/// </summary>
	public class Mixers
	{
		private List<MixerDetail> mDevices = new List<MixerDetail>();
		private Mixer mPlayback;
		private Mixer mRecording;

		/// <summary>
		/// Lists the devices winmm reports. With openDefault, Playback and Recording each open
		/// the first device of their side. When winmm is missing or fails, the lists stay empty
		/// and no device is open; nothing is thrown.
		/// </summary>
		public Mixers(bool openDefault)
		{
			List<MixerDetail> playback = new List<MixerDetail>();
			List<MixerDetail> recording = new List<MixerDetail>();
			try
			{
				ReadDevices(playback, recording);
			}
			catch (Exception)
			{
				mDevices.Clear();
				playback.Clear();
				recording.Clear();
			}
			mPlayback = new Mixer(MixerType.Playback, playback);
			mRecording = new Mixer(MixerType.Recording, recording);
			if (!openDefault)
				return;
			try
			{
				if (playback.Count > 0)
					mPlayback.DeviceId = playback[0].DeviceId;
				if (recording.Count > 0)
					mRecording.DeviceId = recording[0].DeviceId;
			}
			catch (Exception)
			{
			}
		}

		private void ReadDevices(List<MixerDetail> playback, List<MixerDetail> recording)
		{
			uint count = MixerNative.mixerGetNumDevs();
			for (uint id = 0; id < count; id++)
			{
				MIXERCAPS caps = new MIXERCAPS();
				MixerNative.Check(FuncName.fnMixerGetDevCaps, MixerNative.mixerGetDevCaps(new IntPtr(id), ref caps, (uint) Marshal.SizeOf(caps)));
				MixerDetail detail = new MixerDetail((int) id, caps.szPname, caps.cDestinations);
				mDevices.Add(detail);

				IntPtr hMixer;
				MixerNative.Check(FuncName.fnMixerOpen, MixerNative.mixerOpen(out hMixer, id, IntPtr.Zero, IntPtr.Zero, (uint) MIXER_OBJECTFLAG.MIXER));
				try
				{
					bool isPlayback = false;
					bool isRecording = false;
					for (int dest = 0; dest < caps.cDestinations; dest++)
					{
						MIXERLINE line = MixerLines.GetLineInfo(hMixer, dest, 0, MIXER_GETLINEINFOF.DESTINATION);
						if (Mixer.MixerTypeOf(line.dwComponentType) == MixerType.Recording)
							isRecording = true;
						else
							isPlayback = true;
					}
					if (isPlayback)
						playback.Add(detail);
					if (isRecording)
						recording.Add(detail);
				}
				finally
				{
					MixerNative.mixerClose(hMixer);
				}
			}
		}

		public List<MixerDetail> Devices
		{
			get{return mDevices;}
		}

		public Mixer Playback
		{
			get{return mPlayback;}
		}

		public Mixer Recording
		{
			get{return mRecording;}
		}
	}
	#endregion

	#region Mixer
	/// <summary>
	/// One side (playback or recording) of the mixer devices: the devices that have it, the
	/// device in use (DeviceId) and that device's lines of this side.
	/// </summary>
	public class Mixer
	{
		private MixerType mMixerType;
		private List<MixerDetail> mDevices;
		private MixerDetail mDeviceDetail;
		private IntPtr mHMixer = IntPtr.Zero;
		private MixerLines mLines = new MixerLines();

		internal Mixer(MixerType mixerType, List<MixerDetail> devices)
		{
			mMixerType = mixerType;
			mDevices = devices;
		}

		/// <summary>
		/// Wave-in and voice-in destinations are recording lines; every other destination plays.
		/// </summary>
		internal static MixerType MixerTypeOf(MIXERLINE_COMPONENTTYPE destination)
		{
			if (destination == MIXERLINE_COMPONENTTYPE.DST_WAVEIN || destination == MIXERLINE_COMPONENTTYPE.DST_VOICEIN)
				return MixerType.Recording;
			return MixerType.Playback;
		}

		public List<MixerDetail> Devices
		{
			get{return mDevices;}
		}

		/// <summary>
		/// The device in use, null until a DeviceId is set.
		/// </summary>
		public MixerDetail DeviceDetail
		{
			get{return mDeviceDetail;}
		}

		public MixerLines Lines
		{
			get{return mLines;}
		}

		/// <summary>
		/// Setting it opens that device (one of Devices) and reads its lines; the device used
		/// before is closed. -1 while no device is open.
		/// </summary>
		public int DeviceId
		{
			get{return mDeviceDetail == null ? -1 : mDeviceDetail.DeviceId;}
			set
			{
				MixerDetail detail = mDevices.Find(delegate(MixerDetail d) { return d.DeviceId == value; });
				if (detail == null)
					throw new ArgumentOutOfRangeException("DeviceId");
				IntPtr hMixer;
				MixerNative.Check(FuncName.fnMixerOpen, MixerNative.mixerOpen(out hMixer, (uint) value, IntPtr.Zero, IntPtr.Zero, (uint) MIXER_OBJECTFLAG.MIXER));
				MixerLines lines;
				try
				{
					lines = MixerLines.Read(hMixer, detail.Destinations, mMixerType);
				}
				catch (Exception)
				{
					MixerNative.mixerClose(hMixer);
					throw;
				}
				if (mHMixer != IntPtr.Zero)
					MixerNative.mixerClose(mHMixer);
				mHMixer = hMixer;
				mLines = lines;
				mDeviceDetail = detail;
			}
		}
	}
	#endregion
}
