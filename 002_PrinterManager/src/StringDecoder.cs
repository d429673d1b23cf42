/*
 * Decodes strings by integer id from an embedded manifest resource of the executing assembly and
 * caches the results. The static constructor looks at the frame that triggered type
 * initialization, ORs a flag into callerKind and adds a mixed value to seedValue. On a cache miss,
 * DecodeString (under a lock on the cache) opens the resource through ResourceReader on first use,
 * reads the key setup and derives a session key from seedValue and Clock.ps(). It then seeks to an
 * entry, unmasks it with ByteTransform.pu and the public key token, optionally expands it with
 * Decompress, and builds the string. Results are interned and stored in StringCache unless the
 * entry says otherwise, and after a set number of stored strings the reader and keys are dropped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringDecoder
{
    /// <summary>
    /// Public key token of the executing assembly, or null when it has none or it is empty; its
    /// bytes mask the decoded payload and it is cleared when the reader is released.
    /// </summary>
    private static byte[] publicKeyToken;
    /// <summary>
    /// Set only when the resource's first short decodes to a nonzero length; every entry then uses
    /// these bytes as its XOR key instead of reading its own.
    /// </summary>
    private static byte[] sharedKey;
    /// <summary>
    /// Shared by all calls and also used as the lock object in DecodeString, so every cache access
    /// is already serialized.
    /// </summary>
    private static StringDecoder.StringCache cache;
    /// <summary>
    /// Built up while the reader is first opened; its final value picks branches later: the early
    /// fixed return, token masking, byte-to-char decoding and numeric formatting.
    /// </summary>
    private static int state;
    /// <summary>
    /// Session key kept from the first open, reused while the reader stays open, and also used to
    /// unmask per-entry key bytes.
    /// </summary>
    private static int savedKey;
    private static StringDecoder.ResourceReader reader;
    /// <summary>
    /// Read only when the key-length short decodes to zero; -1 means each entry carries its own key
    /// length.
    /// </summary>
    private static short storedKeyLength;
    /// <summary>
    /// Written once by the static constructor and consumed and zeroed the first time the reader is
    /// opened.
    /// </summary>
    private static int seedValue;
    private static StringDecoder.CallerKind callerKind;

    /// <summary>
    /// StackTrace(1) skips this constructor's own frame, so frame 0 is the code whose first use of
    /// the type triggered initialization.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static StringDecoder()
    {
        int seed = -521107104;
        int offset = 1773280446 - seed;
        StringDecoder.cache = new StringDecoder.StringCache((-1748043410 ^ seed) + offset);
        int depth = 1;
        StackTrace trace = new StackTrace(depth, false);
        depth--;
        StackFrame frame = trace.GetFrame(depth);
        int mix = -~~-~-~-~(-1722776251 - seed - offset) ^ -~~-~-(-~-~~(-2087484066 + seed + offset));
        MethodBase method = frame == null ? null : frame.GetMethod();
        if (frame != null)
        {
            mix ^= -~-~-~-~~-~((seed ^ -1762190848) - offset);
        }
        Type type = method == null ? null : method.DeclaringType;
        // Exactly one CallerKind bit is ORed in, depending on whether the triggering frame is
        // declared on RuntimeMethodHandle, has no type, lives in another assembly or in this one.
        if (type == typeof(RuntimeMethodHandle))
        {
            StringDecoder.callerKind = StringDecoder.CallerKind.RuntimeHandle | StringDecoder.callerKind;
            mix ^= (1773279705 - seed ^ offset) + depth;
        }
        else if (type == null)
        {
            mix ^= ~-(-~-~-~~-~((seed ^ -1748151668) + offset));
            StringDecoder.callerKind = StringDecoder.CallerKind.Unknown | StringDecoder.callerKind;
        }
        else if (type.Assembly != typeof(StringDecoder).Assembly)
        {
            StringDecoder.callerKind |= StringDecoder.CallerKind.ForeignAssembly;
            mix ^= -1797484633 - seed - offset;
        }
        else
        {
            StringDecoder.callerKind |= StringDecoder.CallerKind.OwnAssembly;
            mix ^= -~-~-~~-~-~(seed ^ -1748060126 ^ offset) - depth;
        }
        // Added rather than assigned; DecodeString reads this value only once, when it first opens
        // the reader.
        StringDecoder.seedValue += mix;
    }

    /// <summary>
    /// Fills target with a back-reference decoder: a flag byte precedes each group of eight items
    /// and is read least significant bit first. A set bit means a two-byte reference: length is the
    /// top six bits of the first byte plus 3 (3 to 66) and distance is the low ten bits of both (0
    /// to 1023). Example: bytes 0x08, 0x05 give count 5 and distance 0x805 &amp; 1023 = 5, copying
    /// the five bytes just written. A clear bit copies one literal byte.
    /// </summary>
    private static void Decompress(byte[] source, int sourceIndex, byte[] target)
    {
        int targetIndex = 0;
        int flags = 0;
        int mask = 128;
        int end = target.Length;

        while (targetIndex < end)
        {
            // mask starts at 128 so the first shift reaches 256 and forces the first flag byte to
            // be read before any item.
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                flags = source[sourceIndex++];
            }
            if ((flags & mask) != 0)
            {
                int count = (source[sourceIndex] >> 2) + 3;
                int distance = (source[sourceIndex] << 8 | source[sourceIndex + 1]) & 1023;
                sourceIndex += 2;

                int from = targetIndex - distance;
                // A distance reaching before the start of target stops decoding, leaving the rest
                // of target as zeros.
                if (from < 0) return;

                // Byte-by-byte copying lets a distance smaller than the length repeat recently
                // written bytes, and the loop never writes past target's end.
                while (--count >= 0 && targetIndex < end)
                {
                    target[targetIndex++] = target[from++];
                }
                continue;
            }

            target[targetIndex++] = source[sourceIndex++];
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string DecodeString(int id)
    {
        int seed = -1942504445;
        int offset = seed + -523977650;
        // The lock covers the cache, the lazy reader setup and the shared stream position, which a
        // seek and read must not interleave with another call.
        lock (StringDecoder.cache)
        {
            string text;
            int key;
            int position;
            int header;
            byte[] xorKey;
            // Repeats while an entry's header marks it as a redirect: such an entry holds another
            // id, which is then looked up in the cache or the resource in turn.
            while (true)
            {
                text = StringDecoder.cache.Find(id);
                if (text != null)
                {
                    return text;
                }
                if (StringDecoder.reader == null)
                {
                    Assembly executingAssembly = Assembly.GetExecutingAssembly();
                    StringDecoder.state |= (-517818672 ^ seed) - offset;
                    // The resource name is assembled two characters per computed int, one from its
                    // high and one from its low 16 bits, in the order each line gives.
                    StringBuilder nameBuilder = new StringBuilder();
                    int chunk = -651094956 - seed ^ offset;
                    nameBuilder.Append((char)(chunk >> 16)).Append((char)chunk);
                    chunk = 651291568 + seed + offset;
                    nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
                    chunk = -651160492 - seed ^ offset;
                    nameBuilder.Append((char)(chunk >> 16)).Append((char)chunk);
                    chunk = (20128850 ^ seed) - offset;
                    nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
                    chunk = seed + 651619252 + offset;
                    nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
                    chunk = seed ^ -1060969391 ^ offset;
                    nameBuilder.Append((char)(chunk >> 16)).Append((char)chunk);
                    chunk = 423449689 - seed - offset;
                    nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
                    Stream stream = executingAssembly.GetManifestResourceStream(nameBuilder.ToString());
                    int depth = 1;
                    // Same frame inspection as in the static constructor; here it only toggles
                    // bits of state.
                    StackTrace stackTrace = new StackTrace(depth, false);
                    StringDecoder.state ^= seed ^ -523510508 ^ offset | depth;
                    depth--;
                    StackFrame frame = stackTrace.GetFrame(depth);
                    MethodBase method = frame == null ? null : frame.GetMethod();
                    StringDecoder.state ^= depth + (523977778 - seed + offset);
                    Type type = method == null ? null : method.DeclaringType;
                    if (frame == null)
                    {
                        StringDecoder.state ^= -523723551 ^ seed ^ offset;
                    }
                    bool flag = type == typeof(RuntimeMethodHandle);
                    StringDecoder.state ^= -114019084 - seed - offset;
                    if (!flag)
                    {
                        flag = type == null;
                        if (flag)
                        {
                            StringDecoder.state ^= -523803457 + seed ^ offset;
                        }
                    }
                    if (flag == (stackTrace != null))
                    {
                        StringDecoder.state = 32 ^ StringDecoder.state;
                    }
                    StringDecoder.state ^= (-523555404 ^ seed) - offset | depth + 1;
                    StringDecoder.reader = new StringDecoder.ResourceReader(stream);
                    // The first short, XORed with a constant, is the shared key length; zero means
                    // a second short gives storedKeyLength instead.
                    short keyLength = (short)(StringDecoder.reader.ReadInt16() ^ (short)~-~-(-~~-~(523988040 - seed + offset)));
                    if (keyLength == 0)
                    {
                        StringDecoder.storedKeyLength = (short)(StringDecoder.reader.ReadInt16() ^ (short)(-~~-(-~-~~(seed + 114039411 ^ offset))));
                    }
                    else
                    {
                        StringDecoder.sharedKey = StringDecoder.reader.ReadBytes(keyLength);
                    }
                    AssemblyName assemblyName;
                    // If GetName throws, the name is parsed from FullName so a token can still be
                    // read.
                    try
                    {
                        assemblyName = executingAssembly.GetName();
                    }
                    catch
                    {
                        assemblyName = new AssemblyName(executingAssembly.FullName);
                    }
                    StringDecoder.publicKeyToken = assemblyName.GetPublicKeyToken();
                    // An empty token is turned into null so the masking step only needs a null
                    // check.
                    if (StringDecoder.publicKeyToken != null && StringDecoder.publicKeyToken.Length == 0)
                    {
                        StringDecoder.publicKeyToken = null;
                    }
                    // seedValue is used up here; after a release and reopen the key comes only
                    // from the clock value and constants.
                    key = StringDecoder.seedValue;
                    StringDecoder.seedValue = 0;
                    long ticks = Clock.ps();
                    // Only the low 32 bits of the Clock.ps() value enter the key.
                    key ^= (int)(uint)ticks;
                    key ^= (384848070 ^ seed) - offset;
                    key ^= -~-~-~~-~(seed + -2060117755 + offset);
                    StringDecoder.state = StringDecoder.state & (-281789664 ^ seed ^ offset) ^ seed + 114026032 + offset;
                    StringDecoder.savedKey = key;
                    // When callerKind has none of the bits in this mask, state is replaced by a
                    // fixed value.
                    if (((int)StringDecoder.callerKind & -~-~-~~-~(523977635 - seed | offset)) == 0)
                    {
                        StringDecoder.state = (seed ^ -523593720) - offset;
                    }
                }
                else
                {
                    key = StringDecoder.savedKey;
                }
                // This state value short-circuits decoding and returns a fixed three-character
                // string without touching the stream.
                if (StringDecoder.state == (-523954200 + seed ^ offset))
                {
                    char[] array = new char[3];
                    array[0] = (char)((seed ^ -523516758) - offset);
                    array[1] = '0';
                    array[2] = (char)(114019332 + seed + offset);
                    return new string(array);
                }
                // The entry offset is the id XORed with the session key and constants, then used
                // as the absolute stream position.
                position = id ^ -18459973 - seed - offset ^ key;
                position ^= seed + 701369275 + offset;
                StringDecoder.reader.GetStream().Position = position;
                if (StringDecoder.sharedKey != null)
                {
                    xorKey = StringDecoder.sharedKey;
                }
                else
                {
                    short length;
                    // With storedKeyLength -1 each entry starts with its own length, unmasked by
                    // XOR with the position; a length of 0 means no XOR key.
                    if (StringDecoder.storedKeyLength == -1)
                    {
                        length = (short)(StringDecoder.reader.ReadInt16() ^ (seed ^ -523516524 ^ offset) ^ position);
                    }
                    else
                    {
                        length = StringDecoder.storedKeyLength;
                    }
                    if (length == 0)
                    {
                        xorKey = null;
                    }
                    else
                    {
                        xorKey = StringDecoder.reader.ReadBytes(length);
                        for (int i = 0; i != xorKey.Length; i++)
                        {
                            // Byte i is XORed with byte (i & 3) of savedKey, lowest first; for
                            // example i = 5 uses bits 8 to 15.
                            xorKey[i] ^= (byte)(StringDecoder.savedKey >> ((i & 3) << 3));
                        }
                    }
                }
                // The header is unmasked with the position, a constant and the key; one exact
                // value marks a redirect entry.
                header = StringDecoder.reader.ReadInt32() ^ position ^ ~-(-~~-~-~(seed + -1268685348 + offset)) ^ key;
                if (header != -114019246 - seed - offset)
                {
                    break;
                }
                byte[] idBytes = StringDecoder.reader.ReadBytes(4);
                id = (seed ^ 1767526783) + offset ^ key;
                // The four bytes are reassembled with byte 2 in bits 0-7, byte 0 in 8-15, byte 3
                // in 16-23 and byte 1 in 24-31, then XORed with the negated derived value.
                id = (idBytes[2] | idBytes[3] << 16 | idBytes[0] << 8 | idBytes[1] << 24) ^ -id;
            }
            // Three header bits give the flags; once they are masked off, header holds the payload
            // length in bytes.
            bool asciiOnly = (header & (seed + -1060848562 ^ offset)) != 0;
            bool noCache = (header & (1597258668 ^ seed) + offset) != 0;
            bool compressed = (header & 2033464404 - seed - offset) != 0;
            header &= -691287125 + seed ^ offset;
            byte[] data = ByteTransform.pu(xorKey, StringDecoder.reader.ReadBytes(header));
            // Masking runs when token presence and the state test disagree; each byte is XORed
            // with token byte j & 7 rotated left by three bits, so 0x81 becomes 0x0C.
            if ((StringDecoder.publicKeyToken != null) != (StringDecoder.state != (seed ^ -517817132) - offset))
            {
                for (int j = 0; j < header; j++)
                {
                    byte tokenByte = StringDecoder.publicKeyToken[j & 7];
                    tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
                    data[j] = (byte)(data[j] ^ tokenByte);
                }
            }
            int mode = StringDecoder.state - 12;
            int count;
            byte[] plain;
            if (!compressed)
            {
                count = header;
                plain = data;
            }
            else
            {
                // A compressed payload starts with its expanded length, bytes 2, 0, 3, 1 giving
                // bits 0, 16, 8, 24; the compressed stream begins at offset 4.
                count = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
                plain = new byte[count];
                StringDecoder.Decompress(data, 4, plain);
            }
            // The byte-per-char path needs both the header flag and a specific state-derived mode;
            // otherwise the bytes are read as UTF-16 little-endian.
            if (asciiOnly && mode == 525585452 - seed + offset)
            {
                char[] chars = new char[count];
                for (int k = 0; k < count; k++)
                {
                    chars[k] = (char)plain[k];
                }
                text = new string(chars);
            }
            else
            {
                text = Encoding.Unicode.GetString(plain, 0, plain.Length);
            }
            // Unless mode lands on one value, the decoded text is replaced by a number derived
            // from header, id and mode, formatted with a one-character format string.
            mode += seed + -523977523 - offset + (mode & 3) << 5;
            if (mode != (-115565362 - seed ^ offset))
            {
                int number = header + id ^ seed + -523041082 - offset ^ mode & 523978943 - seed + offset;
                StringBuilder format = new StringBuilder();
                int formatChar = -523977722 + seed ^ offset;
                format.Append((char)(byte)formatChar);
                text = number.ToString(format.ToString());
            }
            // Entries flagged as not cacheable skip interning and storage, so each request decodes
            // them again from the stream.
            if (!noCache)
            {
                text = string.Intern(text);
                StringDecoder.cache.Store(id, text);
                // At a fixed entry count the stream is closed and keys dropped; the next miss
                // reopens the resource and derives a new key.
                if (StringDecoder.cache.Count() == (seed ^ 523515672) + offset)
                {
                    StringDecoder.reader.Release();
                    StringDecoder.reader = null;
                    StringDecoder.publicKeyToken = null;
                    StringDecoder.sharedKey = null;
                }
            }
            return text;
        }
    }

    /// <summary>
    /// Reads little-endian values from the resource stream through a four-byte scratch buffer.
    /// </summary>
    private sealed class ResourceReader
    {
        private Stream stream;

        private byte[] buffer;

        public ResourceReader(Stream stream)
        {
            this.stream = stream;
            this.buffer = new byte[4];
        }

        public Stream GetStream()
        {
            return this.stream;
        }

        public short ReadInt16()
        {
            this.Fill(2);
            return (short)(buffer[0] | buffer[1] << 8);
        }

        public int ReadInt32()
        {
            this.Fill(4);
            return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
        }

        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so this loops until count bytes are in
        /// the buffer; a zero-byte read throws EndOfStreamException. count must not exceed 4.
        /// </summary>
        private void Fill(int count)
        {
            int num = 0;
            int num2 = 0;
            if (count == 1)
            {
                num2 = this.stream.ReadByte();
                if (num2 == -1)
                {
                    this.ThrowEndOfStream();
                }
                this.buffer[0] = (byte)num2;
                return;
            }
            do
            {
                num2 = this.stream.Read(this.buffer, num, count - num);
                if (num2 == 0)
                {
                    this.ThrowEndOfStream();
                }
                num += num2;
            }
            while (num < count);
        }

        /// <summary>
        /// Closes the stream and drops the buffer; the owner sets its reference to null afterwards
        /// so no read follows.
        /// </summary>
        public void Release()
        {
            Stream current = this.stream;
            this.stream = null;
            if (current != null)
            {
                current.Close();
            }
            this.buffer = null;
        }

        /// <summary>
        /// Unlike Fill, running out of data is not an error: the result is trimmed to the bytes
        /// actually read. A negative count throws.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            byte[] array = new byte[count];
            int num = 0;
            do
            {
                int num2 = this.stream.Read(array, num, count);
                if (num2 == 0)
                {
                    break;
                }
                num += num2;
                count -= num2;
            }
            while (count > 0);
            if (num != array.Length)
            {
                byte[] array2 = new byte[num];
                Buffer.BlockCopy(array, 0, array2, 0, num);
                array = array2;
            }
            return array;
        }
    }

    /// <summary>
    /// Open-addressing table with linear probing over a power-of-two array; the slot is id &amp;
    /// (size - 1) and a null Value marks an empty slot. It has no locking of its own.
    /// </summary>
    [DefaultMember("Item")]
    internal sealed class StringCache
    {
        internal struct CacheEntry
        {
            public int Key;
            public string Value;
        }

        private StringDecoder.StringCache.CacheEntry[] entries;

        private int count;

        public StringCache()
        {
            this.entries = new StringDecoder.StringCache.CacheEntry[16];
        }

        /// <summary>
        /// Capacity is doubled and rounded up to a power of two of at least 16, so 20 gives 40 and
        /// then 64; if the size overflows to negative, 16 is used.
        /// </summary>
        public StringCache(int capacity)
        {
            int num = 16;
            capacity <<= 1;
            while (num < capacity && num > 0)
            {
                num <<= 1;
            }
            if (num < 0)
            {
                num = 16;
            }
            this.entries = new StringDecoder.StringCache.CacheEntry[num];
        }

        public int Count()
        {
            return this.count;
        }

        /// <summary>
        /// Doubles the array and reinserts every entry at its new slot; if doubling overflows, the
        /// table stays as it is.
        /// </summary>
        private void Grow()
        {
            StringDecoder.StringCache.CacheEntry[] old = this.entries;
            int num = old.Length;
            int num2 = num * 2;
            if (num2 <= 0)
            {
                return;
            }
            StringDecoder.StringCache.CacheEntry[] array = new StringDecoder.StringCache.CacheEntry[num2];
            int num3 = 0;
            for (int i = 0; i < num; i++)
            {
                string value = old[i].Value;
                if (value == null)
                {
                    continue;
                }
                int key = old[i].Key;
                int num4 = key & num2 - 1;
                while (true)
                {
                    if (array[num4].Value == null)
                    {
                        array[num4].Value = value;
                        array[num4].Key = key;
                        num3++;
                        break;
                    }
                    num4++;
                    if (num4 >= num2)
                    {
                        num4 = 0;
                    }
                }
            }
            this.entries = array;
            this.count = num3;
        }

        /// <summary>
        /// Probes from the id's slot until the key matches or an empty slot is reached. Stopping is
        /// certain because Store keeps the table at most half full. A miss returns null.
        /// </summary>
        public string Find(int id)
        {
            StringDecoder.StringCache.CacheEntry[] current = this.entries;
            int num = current.Length;
            int slot = id & num - 1;
            string result = null;
            while (true)
            {
                if (current[slot].Key == id)
                {
                    result = current[slot].Value;
                    break;
                }
                if (current[slot].Value == null)
                {
                    break;
                }
                slot++;
                if (slot >= num)
                {
                    slot = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Overwrites the value when the key is present, else fills the first empty slot; growth
        /// happens once count exceeds half the size, so a 16-slot table grows on its ninth entry.
        /// </summary>
        public void Store(int id, string value)
        {
            StringDecoder.StringCache.CacheEntry[] current = this.entries;
            int num = current.Length;
            int num2 = num >> 1;
            int num3 = id & num - 1;
            while (true)
            {
                int key = current[num3].Key;
                bool flag = current[num3].Value == null;
                if (key == id || flag)
                {
                    current[num3].Value = value;
                    if (flag)
                    {
                        current[num3].Key = id;
                        this.count++;
                        if (this.count > num2)
                        {
                            Grow();
                        }
                    }
                    break;
                }
                num3++;
                if (num3 >= num)
                {
                    num3 = 0;
                }
            }
        }
    }

    /// <summary>
    /// Values are distinct bits so several can be ORed into callerKind and tested together with a
    /// mask.
    /// </summary>
    internal enum CallerKind
    {
        Unknown = 1,
        ForeignAssembly = 2,
        RuntimeHandle = 4,
        OwnAssembly = 16
    }
}
