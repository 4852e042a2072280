using System;
using GTAPIASM;
using WaveLib.AudioMixer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GTAPIEnv's system mixer path (g_MixerType other than 1) through WaveLib.AudioMixer and the
    /// winmm stand-in, which presents one mixer device with a speakers line and a microphone line.
    /// </summary>
    [Collection("Engine")]
    public class MixerTests
    {
        /// <summary>Runs body with GTAPIEnv on the mixer path, and puts the type back after.</summary>
        static void OnMixerPath(Action body){
            int saved = GTAPIEnv.g_MixerType;
            GTAPIEnv.g_MixerType = 0;
            try {
                body();
            } finally {
                GTAPIEnv.g_MixerType = saved;
            }
        }

        [Fact]
        public void VolumesAreScaledIntoTheLineRangeAndReadBack(){
            OnMixerPath(() => {
                GTAPIEnv env = new GTAPIEnv();
                env.SetSpeakerVolume(0.25f);
                env.SetMicVolume(0.5f);
                // 0.25 of 0..65535 rounds to 16384; 0.5 gives 32767.5, which rounds to even.
                Assert.Equal(16384, GTAPIEnv.g_Mixer.Playback.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.DST_SPEAKERS).Volume);
                Assert.Equal(32768, GTAPIEnv.g_Mixer.Recording.Lines.GetMixerFirstLineByComponentType(MIXERLINE_COMPONENTTYPE.SRC_MICROPHONE).Volume);
                Assert.Equal(0.25f, env.GetSpeakerVolume(), 3);
                Assert.Equal(0.5f, env.GetMicVolume(), 3);
                env.SetMicVolume(0.75f);
                Assert.Equal(0.75f, env.GetMicVolume(), 3);
                Assert.Equal(0.25f, env.GetSpeakerVolume(), 3);
            });
        }

        [Fact]
        public void DeviceListsNameTheMixerDevice(){
            OnMixerPath(() => {
                Assert.Equal(1u, GTAPIEnv.GetSoundDeviceCount());
                Assert.Equal("Stand-in Mixer", GTAPIEnv.GetSoundDeviceName(0));
                Assert.Equal(1u, GTAPIEnv.GetRenderDeviceCount());
                Assert.Equal("Stand-in Mixer", GTAPIEnv.GetRenderDeviceName(0));
                Assert.Equal(1u, GTAPIEnv.GetCaptureDeviceCount());
                Assert.Equal("Stand-in Mixer", GTAPIEnv.GetCaptureDeviceName(0));
                // Indexes outside the lists give empty names.
                Assert.Equal("", GTAPIEnv.GetSoundDeviceName(1));
                Assert.Equal("", GTAPIEnv.GetRenderDeviceName(1));
                Assert.Equal("", GTAPIEnv.GetCaptureDeviceName(-1));
            });
        }

        [Fact]
        public void SetDefaultRenderDeviceOpensTheDeviceOfThatName(){
            Mixers saved = GTAPIEnv.g_Mixer;
            GTAPIEnv.g_Mixer = new Mixers(false);   // lists the devices but opens none
            try {
                OnMixerPath(() => {
                    string name = GTAPIEnv.GetRenderDeviceName(0);
                    GTAPIEnv.SetDefaultRenderDevice(name.ToUpperInvariant());   // names must match exactly
                    Assert.Null(GTAPIEnv.g_Mixer.Playback.DeviceDetail);
                    GTAPIEnv.SetDefaultRenderDevice(name);
                    Assert.Equal(name, GTAPIEnv.GetDefaultRenderDevice());
                    Assert.Null(GTAPIEnv.g_Mixer.Recording.DeviceDetail);
                    GTAPIEnv env = new GTAPIEnv();
                    env.SetSpeakerVolume(0.125f);
                    Assert.Equal(0.125f, env.GetSpeakerVolume(), 3);
                });
            } finally {
                GTAPIEnv.g_Mixer = saved;
            }
        }
    }
}
