/*
 * Round-trips the GalvoVio save Writer and Reader through files on disk, both plain and encrypted.
 * Every value type written under a key is read back in the order written, and a copy of a writer
 * writes separately from the original. Missing or damaged files report their error codes and leave
 * the value passed in untouched. The constructor runs Engine.SetUp before each test, which points
 * the data folder at a temporary path for this process.
 */
using System.IO;
using GalvoVio;
using GalvoVio.FileInOut;
using Xunit;

namespace Tests.GalvoVioTests
{
	[Collection("Engine")]
	public class SaveTests
	{
		public SaveTests() { Engine.SetUp(); }

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ASaveWrittenByWriterReadsBackFieldForField(bool encrypted)
		{
			// The file name carries the flag, so the plain and encrypted runs write separate
			// files.
			var w = new Writer("save_" + encrypted, encrypted);
			w.WriteInt("p", 19);
			w.WriteBool("p", true); w.WriteBool("p", false);
			w.WriteLong("p", -1234567890123L); w.WriteULong("p", ulong.MaxValue);
			w.WriteFloat("p", 0.1f); w.WriteDouble("p", -2.5e-7); w.WriteDecimal("p", 12.345m);
			w.WriteString("p", "Mr President"); w.WriteString("p", "");
			w.WriteSbyte("p", -5); w.WriteByte("p", 200); w.WriteShort("p", -300); w.WriteUShort("p", 60000); w.WriteUInt("p", 4000000000); w.WriteChar("p", 'x');
			// Values under one key come back in the order they were written, like a queue; the two
			// thousand entries under a second key make the file large.
			for (int i = 0; i < 2000; i++) w.WriteInt("big", i);
			w.Close();

			Assert.True(Reader.DoesFileExist("save_" + encrypted));
			var r = new Reader("save_" + encrypted, encrypted);
			int v = 0; bool b1 = false, b2 = true; long l = 0; ulong ul = 0; float f = 0; double d = 0; decimal m = 0;
			string s1 = null, s2 = null; sbyte sb = 0; byte by = 0; short sh = 0; ushort us = 0; uint ui = 0; char c = ' ';
			Assert.Equal(Reader.ERROR_CODE.SUCCESS, r.ReadInt("p", ref v));
			r.ReadBool("p", ref b1); r.ReadBool("p", ref b2); r.ReadLong("p", ref l); r.ReadULong("p", ref ul);
			r.ReadFloat("p", ref f); r.ReadDouble("p", ref d); r.ReadDecimal("p", ref m); r.ReadString("p", ref s1); r.ReadString("p", ref s2);
			r.ReadSbyte("p", ref sb); r.ReadByte("p", ref by); r.ReadShort("p", ref sh); r.ReadUShort("p", ref us); r.ReadUInt("p", ref ui); r.ReadChar("p", ref c);
			Assert.Equal((19, true, false, -1234567890123L, ulong.MaxValue, 0.1f, -2.5e-7, 12.345m), (v, b1, b2, l, ul, f, d, m));
			Assert.Equal(("Mr President", "", (sbyte)-5, (byte)200, (short)-300, (ushort)60000, 4000000000u, 'x'), (s1, s2, sb, by, sh, us, ui, c));
			for (int i = 0; i < 2000; i++) { r.ReadInt("big", ref v); Assert.Equal(i, v); }

			// a queue read to its end, or a key never written, leaves the value alone
			Assert.Equal(Reader.ERROR_CODE.QUEUE_EMPTY, r.ReadInt("p", ref v));
			Assert.Equal(Reader.ERROR_CODE.KEY_NOT_FOUND, r.ReadInt("nokey", ref v));
			// 1999, the last value read from the second key, is still there after both failed
			// reads.
			Assert.Equal(1999, v);
		}

		[Fact]
		public void ACopiedWriterWritesApartFromItsOriginal()
		{
			var original = new Writer("copied", false);
			original.WriteInt("p", 1);
			// The copy's write must not reach the original's file, so only 1 is read back, and
			// then the queue is empty.
			new Writer(original).WriteInt("p", 2);
			original.Close();

			var r = new Reader("copied", false);
			int v = 0;
			r.ReadInt("p", ref v);
			Assert.Equal(1, v);
			Assert.Equal(Reader.ERROR_CODE.QUEUE_EMPTY, r.ReadInt("p", ref v));
		}

		[Fact]
		public void AMissingOrDamagedSaveReadsNothing()
		{
			File.Delete(FilePathUtils.GetWritableFilePath_Android("nosave"));
			int v = 7;
			Assert.False(Reader.DoesFileExist("nosave"));
			Assert.Equal(Reader.ERROR_CODE.FILE_NOT_FOUND, new Reader("nosave", false).ReadInt("p", ref v));

			var w = new Writer("damaged", false);
			w.WriteInt("p", 1); w.WriteInt("p", 2);
			w.Close();
			string path = FilePathUtils.GetWritableFilePath_Android("damaged");
			// Cutting the last two characters off the file is enough for the reader to report it
			// damaged, both on opening and on each read.
			File.WriteAllText(path, File.ReadAllText(path).Substring(0, File.ReadAllText(path).Length - 2));
			var r = new Reader("damaged", false);
			Assert.Equal(Reader.ERROR_CODE.FILE_DAMAGED, r.FileStatus);
			Assert.Equal(Reader.ERROR_CODE.FILE_DAMAGED, r.ReadInt("p", ref v));

			File.WriteAllText(path, "not a cipher text");
			// Plain text that is not cipher text is also reported damaged when read as encrypted,
			// and v keeps its starting 7 throughout.
			Assert.Equal(Reader.ERROR_CODE.FILE_DAMAGED, new Reader("damaged", true).ReadInt("p", ref v));
			Assert.Equal(7, v);
		}
	}
}
