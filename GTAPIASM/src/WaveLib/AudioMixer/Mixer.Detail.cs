using System;

namespace WaveLib.AudioMixer
{
	#region MixerDetail
	/// <summary>
	/// One mixer device as winmm lists it: its id and product name.
	/// </summary>
	public class MixerDetail
	{
		private int mDeviceId;
		private string mMixerName;
		private int mDestinations;

		internal MixerDetail(int deviceId, string mixerName, int destinations)
		{
			mDeviceId = deviceId;
			mMixerName = mixerName;
			mDestinations = destinations;
		}

		public int DeviceId
		{
			get{return mDeviceId;}
		}

		public string MixerName
		{
			get{return mMixerName;}
		}

		// count of destination lines (MIXERCAPS.cDestinations)
		internal int Destinations
		{
			get{return mDestinations;}
		}
	}
	#endregion
}
