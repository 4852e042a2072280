/*
 * Checks that GTEncode round-trips: Encode and Decode change a byte array in place, FileEncode and
 * FileDecode write the same coded bytes to another file, and StrEnc and StrDec carry the coded
 * bytes as lowercase hex while accepting either case back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using GTAPIASM;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GTEncode's XOR coding of bytes, files and hex strings, with the placeholder keys of the
    /// first commit. The key is chosen by the data length modulo 4, so lengths cover all four.
    /// </summary>
    public class GTEncodeTests
    {
        /// <summary>
        /// 30 bytes long, so the loop below tests lengths 27 to 30.
        /// </summary>
        static readonly byte[] Text = Encoding.ASCII.GetBytes("REGISTER sip:127.0.0.1 SIP/2.0");

        [Fact]
        public void EncodeChangesBytesAndDecodeRestoresThem(){
            for (int len = Text.Length - 3; len <= Text.Length; len++){
                byte[] original = Text.Take(len).ToArray();
                // Encode works in place, so the copy is coded and the original kept for
                // comparison.
                byte[] data = (byte[])original.Clone();
                GTEncode.Encode(data);
                Assert.NotEqual(original, data);
                GTEncode.Decode(data);
                Assert.Equal(original, data);
            }
        }

        [Fact]
        public void FileEncodeWritesTheEncodedBytesAndFileDecodeRestoresTheFile(){
            string src = Path.GetTempFileName(), enc = Path.GetTempFileName(), dec = Path.GetTempFileName();
            try {
                File.WriteAllBytes(src, Text);
                GTEncode.FileEncode(src, enc);
                // The expected file contents are the in-place encoding of the same bytes.
                byte[] expected = (byte[])Text.Clone();
                GTEncode.Encode(expected);
                Assert.Equal(expected, File.ReadAllBytes(enc));
                GTEncode.FileDecode(enc, dec);
                Assert.Equal(Text, File.ReadAllBytes(dec));
            } finally {
                File.Delete(src);
                File.Delete(enc);
                File.Delete(dec);
            }
        }

        [Fact]
        public void StrEncGivesTheEncodedBytesInHexAndStrDecRestoresTheString(){
            // Lengths 4 to 7 cover every remainder modulo 4.
            foreach (string s in new[] { "sip:", "sip:1", "sip:10", "sip:101" }){
                string hex = GTEncode.StrEnc(s);
                byte[] bytes = Encoding.ASCII.GetBytes(s);
                GTEncode.Encode(bytes);
                // BitConverter gives uppercase pairs joined by dashes, so the dashes are stripped
                // and the text lowered to match StrEnc.
                Assert.Equal(BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant(), hex);
                Assert.Equal(s, GTEncode.StrDec(hex));
                Assert.Equal(s, GTEncode.StrDec(hex.ToUpperInvariant()));
            }
        }
    }
}
