/*
 * Calls the native helpers of three imported modules on one 256-byte block of unmanaged memory,
 * which each test instance allocates, zeroes and frees. Test data is laid into the block at fixed
 * byte offsets: GUIDs as raw bytes, strings as null-terminated UTF-16 through Text, and native
 * structs cast straight onto it. Results are checked through return values, thrown COMException
 * codes, and the bytes the helpers leave at known offsets. The extern aliases keep the three
 * modules' same-named Module1 and _GUID types apart, so one pointer is cast between them to hand
 * the same bytes to each module.
 */
extern alias Module007;
extern alias Module010;
extern alias Module011;

using System;
using System.Runtime.InteropServices;
using Xunit;
using M07 = Module007::Module1;
using M10 = Module010::Module1;
using M11 = Module011::Module1;

namespace Garvanex.Tests.Native
{
    /// <summary>
    /// The native modules' pure helpers (007, 010, 011) on memory the test allocates. Helpers that
    /// read pointers as 32-bit integers run only in a 32-bit process (<see cref="X86FactAttribute"/>).
    /// </summary>
    public unsafe class NativeHelperTests : IDisposable
    {
        /// <summary>
        /// 0x80070057 is above int.MaxValue, so unchecked turns it into the negative int that the
        /// helpers return and COMException.ErrorCode reports.
        /// </summary>
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own block.
        /// AllocHGlobal does not zero memory, which is why the constructor clears it.
        /// </summary>
        private readonly IntPtr _memory = Marshal.AllocHGlobal(256);

        public NativeHelperTests()
        {
            Clear(0, 256);
        }

        /// <summary>
        /// Frees the block after each test, so any pointer into it is invalid from then on.
        /// </summary>
        public void Dispose()
        {
            Marshal.FreeHGlobal(_memory);
        }

        /// <summary>
        /// The offset is in bytes and is not checked against the 256-byte size.
        /// </summary>
        private byte* At(int offset)
        {
            return (byte*)_memory + offset;
        }

        private void Clear(int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                At(offset)[i] = 0;
            }
        }

        /// <summary>
        /// Writes the string as UTF-16 at a byte offset and adds a terminator, so it takes 2 ×
        /// (Length + 1) bytes: "camera12" at 0 fills 18 bytes and ends before the next string at
        /// 32.
        /// </summary>
        private char* Text(int offset, string text)
        {
            char* chars = (char*)At(offset);
            for (int i = 0; i < text.Length; i++)
            {
                chars[i] = text[i];
            }
            chars[text.Length] = '\0';
            return chars;
        }

        [Fact]
        public void GuidsCompareByAllSixteenBytes()
        {
            // The same sixteen bytes go to offsets 0 and 16, so the two _GUID pointers see equal
            // values in separate memory.
            Guid guid = new Guid("6b29fc40-ca47-1067-b31d-00dd010662da");
            Marshal.Copy(guid.ToByteArray(), 0, (IntPtr)At(0), 16);
            Marshal.Copy(guid.ToByteArray(), 0, (IntPtr)At(16), 16);
            var first = (Module010::_GUID*)At(0);
            var second = (Module010::_GUID*)At(16);
            Assert.Equal(1, M10.InlineIsEqualGUID(first, second));
            Assert.Equal(1, M10.IsEqualGUID(first, second));
            Assert.Equal(1, M11.InlineIsEqualGUID((Module011::_GUID*)first, (Module011::_GUID*)second));
            Assert.Equal(guid, M07.ToManagedGuid((Module007::_GUID*)first));

            // A difference in the last byte or in the first counts.
            At(31)[0] ^= 1;
            Assert.Equal(0, M10.InlineIsEqualGUID(first, second));
            Assert.Equal(0, M10.IsEqualGUID(first, second));
            Assert.Equal(0, M11.InlineIsEqualGUID((Module011::_GUID*)first, (Module011::_GUID*)second));
            // XOR with 1 undoes the change to the last byte, so in the next check only the second
            // GUID's first byte, at 16, differs.
            At(31)[0] ^= 1;
            At(16)[0] ^= 1;
            Assert.Equal(0, M10.IsEqualGUID(first, second));

            // IID_IUnknown is the one GUID the unknown checks accept.
            Marshal.Copy(new Guid("00000000-0000-0000-c000-000000000046").ToByteArray(), 0, (IntPtr)At(32), 16);
            // Offset 32 lies past both copies, so these bytes leave them alone. The first GUID is
            // not IID_IUnknown and gives 0.
            Assert.Equal(1, M10.InlineIsEqualUnknown((Module010::_GUID*)At(32)));
            Assert.Equal(1, M11.IsEqualUnknownGuid((Module011::_GUID*)At(32)));
            Assert.Equal(0, M10.InlineIsEqualUnknown(first));
        }

        [Fact]
        public void Win32ErrorsMapToFailureHresults()
        {
            // Zero stays zero. A nonzero code becomes 0x80070000 | (code & 0xFFFF), so 5 gives
            // 0x80070005.
            Assert.Equal(0, M10.AtlHresultFromWin32(0u));
            Assert.Equal(unchecked((int)0x80070005), M10.AtlHresultFromWin32(5u));
            // Only the low 16 bits of the error are kept.
            Assert.Equal(unchecked((int)0x80072345), M10.AtlHresultFromWin32(0x12345u));
            // A value that already is a failure HRESULT passes through.
            Assert.Equal(unchecked((int)0x80004005), M10.AtlHresultFromWin32(0x80004005u));
        }

        [Fact]
        public void CheckedCopiesReportErrnoCodes()
        {
            // Each module's checked copy and errno accessor are passed as function pointers, so
            // one routine holds both pairs to the same results.
            CheckCopy(&M10.memmove_s, &M10._errno);
            CheckCopy(&M11.MemcpyS, &M11._errno);
        }

        /// <summary>
        /// copy takes destination, destination size, source and count. errno returns a pointer to
        /// the module's error value, which is read after the failures.
        /// </summary>
        private void CheckCopy(delegate*<void*, uint, void*, uint, int> copy, delegate*<int*> errno)
        {
            Clear(0, 64);
            // Source bytes 1 to 8 sit at offsets 0–7, and the rest of the first 64 bytes is zero.
            for (int i = 0; i < 8; i++)
            {
                At(0)[i] = (byte)(i + 1);
            }
            // Nothing to copy succeeds even with null pointers.
            Assert.Equal(0, copy(null, 0u, null, 0u));
            Assert.Equal(22, copy(null, 8u, At(0), 8u));
            Assert.Equal(22, *errno());
            Assert.Equal(22, copy(At(16), 8u, null, 8u));
            // Too small a destination is ERANGE and leaves it untouched.
            Assert.Equal(34, copy(At(16), 4u, At(0), 8u));
            Assert.Equal(34, *errno());
            // Byte 16 still being 0 shows that the refused copy wrote nothing.
            Assert.Equal(0, At(16)[0]);
            Assert.Equal(0, copy(At(16), 8u, At(0), 8u));
            Assert.Equal(8, At(16)[7]);
            // Overlapping ranges move as a whole.
            Assert.Equal(0, copy(At(2), 8u, At(0), 8u));
            // Copying offsets 0–7 onto 2–9 must read the source before overwriting it. A forward
            // byte-by-byte copy would give 1, 2, 1, 2, 1, 2… instead.
            Assert.Equal(new byte[] { 1, 2, 1, 2, 3, 4, 5, 6, 7, 8 }, Bytes(0, 10));
        }

        private byte[] Bytes(int offset, int count)
        {
            byte[] bytes = new byte[count];
            Marshal.Copy((IntPtr)At(offset), bytes, 0, count);
            return bytes;
        }

        [Fact]
        public void VariantsAreConstructedTypedAndClearedEmpty()
        {
            // The variant's type tag is its first ushort, and its value starts at byte 8: tag 3
            // holds 42 as an int, and tag 20 holds a long.
            var variant = (Module010::ATL.CComVariant*)At(0);
            M10.CComVariant_Construct(variant, 42, 3);
            Assert.Equal(3, *(ushort*)variant);
            Assert.Equal(42, *(int*)At(8));
            M10.CComVariant_Construct(variant, 5L);
            Assert.Equal(20, *(ushort*)variant);
            Assert.Equal(5L, *(long*)At(8));

            // A type that does not hold an int leaves the variant VT_ERROR with E_INVALIDARG.
            COMException error = Assert.Throws<COMException>(() => M10.CComVariant_Construct((Module010::ATL.CComVariant*)At(0), 7, 2));
            Assert.Equal(E_INVALIDARG, error.ErrorCode);
            // After the throw, the variant holds tag 10 with the error code itself as its value.
            Assert.Equal(10, *(ushort*)variant);
            Assert.Equal(E_INVALIDARG, *(int*)At(8));

            // A string is copied into a BSTR of its own, and clearing frees it and empties the variant.
            char* text = Text(64, "camera");
            M10.CComVariant_AssignString(variant, text);
            Assert.Equal(8, *(ushort*)variant);
            // For a string, the value slot holds the BSTR pointer. Its address differs from the
            // source text, yet it reads "camera".
            char* bstr = *(char**)At(8);
            Assert.True(bstr != text);
            Assert.Equal("camera", new string(bstr));
            M10.CComVariant_Destruct(variant);
            Assert.Equal(0, *(ushort*)variant);
        }

        [Fact]
        public void StringHelpersCompareAndCopyCharacters()
        {
            char* name = Text(0, "camera12");
            // Each prefix is written at 32 over the last one, and the name at 0 is never touched.
            // With false passed, a capital first letter does not match, and a subject shorter than
            // the prefix does not match.
            Assert.True(M10.StringStartsWith(name, Text(32, "camera"), false));
            Assert.True(M10.StringStartsWith(name, Text(32, ""), false));
            Assert.True(M10.StringStartsWith(name, Text(32, "camera12"), false));
            Assert.False(M10.StringStartsWith(name, Text(32, "Camera"), false));
            Assert.False(M10.StringStartsWith(Text(64, "cam"), Text(32, "camera"), false));

            // A length of -1 copies up to and with the terminator.
            char* destination = Text(128, "xxxxxxx");
            // The destination holds 8 chars. "hi" with its terminator takes 3, and the terminator
            // overwrites the 'x' at index 2.
            M11.CopyChars(destination, 8, Text(64, "hi"), -1);
            Assert.Equal("hi", new string(destination));
            Assert.Equal('\0', destination[2]);
            // Two chars cannot hold "hello" plus its terminator (6), so CopyChars throws
            // E_INVALIDARG.
            COMException error = Assert.Throws<COMException>(() => M11.CopyChars((char*)At(128), 2, Text(64, "hello"), -1));
            Assert.Equal(E_INVALIDARG, error.ErrorCode);
        }

        [X86Fact]
        public void StringMapAddsPairsThatLookUpByKey()
        {
            // The map is read as three 32-bit fields: keys array at 0, values array at 4, count at
            // 8. Keys and values start at 32, clear of those fields.
            var map = (Module010::ATL.CSimpleMapStrings*)At(0);
            char* keyA = Text(32, "a");
            char* keyB = Text(48, "b");
            char* valueA = Text(64, "1");
            char* valueB = Text(80, "2");
            // Add takes the addresses of the char* locals and returns 1. After two adds the count
            // is 2.
            Assert.Equal(1, M10.CSimpleMapStrings_Add(map, &keyA, &valueA));
            Assert.Equal(1, M10.CSimpleMapStrings_Add(map, &keyB, &valueB));
            Assert.Equal(2, *(int*)At(8));
            Assert.Equal("2", Lookup(map, "b"));
            Assert.Equal("1", Lookup(map, "a"));
            Assert.Null(Lookup(map, "c"));

            M10.CSimpleMapStrings_RemoveAll(map);
            Assert.Equal(0, *(int*)At(8));
            Assert.Null(Lookup(map, "a"));

            // The hash and equality helpers the map's lookups use.
            Assert.Equal(3299u, M10.HashString(Text(96, "ab")));
            Assert.True(M10.AreStringsEqual(Text(96, "ab"), Text(112, "ab")));
            Assert.False(M10.AreStringsEqual(Text(96, "ab"), Text(112, "abc")));
        }

        /// <summary>The value stored beside the key, found through the parallel arrays at 0 and 4.</summary>
        private static string Lookup(Module010::ATL.CSimpleMapStrings* map, string key)
        {
            // Reads the fields with 4-byte pointers and returns the value at the index of the
            // first matching key. A count of 0, or no match, gives null.
            int count = *(int*)((byte*)map + 8);
            char** keys = *(char***)map;
            char** values = *(char***)((byte*)map + 4);
            for (int i = 0; i < count; i++)
            {
                if (new string(keys[i]) == key)
                {
                    return new string(values[i]);
                }
            }
            return null;
        }
    }

    /// <summary>A test of helpers that hold pointers in 32-bit slots: skipped in a 64-bit process.</summary>
    public sealed class X86FactAttribute : FactAttribute
    {
        public X86FactAttribute()
        {
            // IntPtr.Size is 4 only in a 32-bit process. A non-null Skip makes xUnit report the
            // test as skipped instead of running it.
            if (IntPtr.Size != 4)
            {
                Skip = "The helper stores pointers in 32-bit slots and runs only in a 32-bit process.";
            }
        }
    }
}
