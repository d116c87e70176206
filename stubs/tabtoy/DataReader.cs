// Replacement for the tabtoy V2 C# runtime's binary table reader, written from its callers
// (GameData.Deserialize). Layout, little-endian: a field is an int32 tag (type << 16 | index)
// and its value; int32, float (single), bool (one byte), enum (int32), string (int32 byte count,
// then UTF-8), struct (int32 byte count, then its fields). ReadTag gives -1 at the end of the
// data or of the struct being read, or where a -1 tag is written.
using System;
using System.IO;
using System.Text;

namespace tabtoy
{
    public class DataReader
    {
        readonly BinaryReader m_Reader;

        public DataReader(Stream stream)
        {
            m_Reader = new BinaryReader(stream, Encoding.UTF8);
        }

        /// <summary>The next field's tag, or -1 at the end.</summary>
        public int ReadTag()
        {
            var bytes = m_Reader.ReadBytes(4);
            if (bytes.Length == 0) return -1;
            if (bytes.Length < 4) throw new EndOfStreamException();
            return BitConverter.ToInt32(bytes, 0);
        }

        public int ReadInt32()
        {
            return m_Reader.ReadInt32();
        }

        public float ReadFloat()
        {
            return m_Reader.ReadSingle();
        }

        public bool ReadBool()
        {
            return m_Reader.ReadByte() != 0;
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBlock());
        }

        public T ReadEnum<T>() where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), m_Reader.ReadInt32());
        }

        /// <summary>Reads a struct into a new T through handler, a tabtoy.DeserializeHandler&lt;T&gt;
        /// (T ins, DataReader reader); that delegate type is declared in the generated tables.
        /// T needs a parameterless constructor, but it is not a constraint: some row classes lack one.</summary>
        public T ReadStruct<T>(Delegate handler)
        {
            var ins = Activator.CreateInstance<T>();
            handler.DynamicInvoke(ins, new DataReader(new MemoryStream(ReadBlock(), false)));
            return ins;
        }

        byte[] ReadBlock()
        {
            int length = m_Reader.ReadInt32();
            var bytes = m_Reader.ReadBytes(length);
            if (bytes.Length < length) throw new EndOfStreamException();
            return bytes;
        }
    }
}
