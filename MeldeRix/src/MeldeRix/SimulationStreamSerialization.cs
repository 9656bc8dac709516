/*
 * Writes and reads method calls on a stream as length-prefixed records, each a 4-byte BitConverter
 * length followed by that many bytes. WriteMethod and WriteParameters produce the records, and
 * GetMethod and GetParameters consume them. Readers must take records in exactly the order the
 * writers emitted them, because nothing in the stream marks which field a record holds.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace MeldeRix
{
    internal class SimulationStreamSerialization
    {
        /// <summary>
        /// The private constructor prevents instances, since every member is static.
        /// </summary>
        private SimulationStreamSerialization()
        {
        }

        internal static void WriteMethod(Stream stream, MethodBase method)
        {
            Encoding enc = Encoding.ASCII;
            // The method name goes out as its own ASCII record, and GetMethod reads it first.
            byte[] bytes = enc.GetBytes(method.Name);
            Append(stream, bytes, 0, bytes.Length);

            ParameterInfo[] parameters = method.GetParameters();
            // The parameter count is a record of its own, four bytes behind a length prefix of 4,
            // which GetMethod decodes with ToInt32 at offset 0.
            bytes = BitConverter.GetBytes(parameters.Length);
            Append(stream, bytes, 0, bytes.Length);
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo par = parameters[i];
                byte[] content = Encoding.ASCII.GetBytes(par.ParameterType.AssemblyQualifiedName);
                Append(stream, content, 0, content.Length);
            }
        }

        internal static MethodInfo GetMethod(System.Type type, Stream stream)
        {
            // A null result means the stream ended before a complete record, so no further method
            // is available.
            byte[] content = Read(stream);
            if (content == null)
                return null;

            string name = Encoding.ASCII.GetString(content);
            int paramLength = BitConverter.ToInt32(Read(stream), 0);
            Type[] types = new Type[paramLength];
            for (int i = 0; i < paramLength; i++)
            {
                byte[] bytes = Read(stream);
                Type curType = Type.GetType(Encoding.ASCII.GetString(bytes));
                types[i] = curType;
            }

            // Matches the overload whose parameter types equal the recorded ones, in the recorded
            // order.
            MethodInfo meth = type.GetMethod(name, types);
            if (meth == null)
            {
                throw new InvalidDataException("Method with " + name + " was not found!");
            }
            return meth;
        }

        internal static void WriteParameters(Stream stream, object[] @params)
        {
            for (int i = 0; i < @params.Length; i++)
            {
                // A null argument is written as a false flag record with no payload record after
                // it, so GetParameters must not read a payload for it.
                if (@params[i] == null)
                {
                    byte[] isNull = BitConverter.GetBytes(false);
                    SimulationStreamSerialization.Append(stream, isNull, 0, isNull.Length);
                }
                else
                {
                    byte[] isNotNull = BitConverter.GetBytes(true);
                    SimulationStreamSerialization.Append(stream, isNotNull, 0, isNotNull.Length);
                    MemoryStream memStream = new MemoryStream();
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(memStream, @params[i]);
                    long count = memStream.Length;
                    // GetBuffer returns the whole internal buffer, which can be longer than the
                    // data, so only Length bytes are appended.
                    byte[] content = memStream.GetBuffer();
                    SimulationStreamSerialization.Append(stream, content, 0, (int)count);
                }
            }
        }

        internal static object[] GetParameters(Stream stream, MethodInfo method)
        {
            // The argument count comes from the method, not the stream, so it must equal the
            // number of arguments that WriteParameters wrote.
            object[] parameters = new object[method.GetParameters().Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                // Each argument starts with a one-byte boolean flag record, and true means a
                // serialized payload record follows.
                if (BitConverter.ToBoolean(Read(stream), 0))
                {
                    object obj;
                    MemoryStream memoryStream = new MemoryStream(Read(stream));
                    BinaryFormatter bf = new BinaryFormatter();
                    // The binder restricts which types the payload may be deserialized into.
                    bf.Binder = new StreamTypeBinder();
                    obj = bf.Deserialize(memoryStream);
                    parameters[i] = obj;
                }
                else
                {
                    parameters[i] = null;
                }
            }
            return parameters;
        }

        /// <summary>
        /// Appends the bytes to the end of the stream
        /// </summary>
        internal static void Append(Stream stream, byte[] dataRepresentation, int offset, int length)
        {
            // The length prefix lets Read know how many bytes belong to this record.
            byte[] count = BitConverter.GetBytes(length);
            stream.Write(count, 0, count.Length);
            stream.Write(dataRepresentation, offset, length);
        }

        internal static void Append(Stream stream, byte[] dataRepresentation)
        {
            Append(stream, dataRepresentation, 0, dataRepresentation.Length);
        }

        internal static byte[] Read(Stream stream)
        {
            byte[] bufferLength = new byte[4];
            if (!EnsureStreamRead(stream, bufferLength, bufferLength.Length))
                return null;

            // The decoded prefix sizes the buffer. A prefix of 0 gives an empty array, which still
            // counts as read.
            byte[] content = new byte[BitConverter.ToInt32(bufferLength, 0)];
            if (!EnsureStreamRead(stream, content, content.Length))
                return null;

            return content;
        }

        private static bool EnsureStreamRead(Stream stream, byte[] buffer, int length)
        {
            // Stream.Read may return fewer bytes than requested, so this loops until all length
            // bytes arrive. For example, with a length of 4, reads of 3 and then 1 return true,
            // while reads of 3 and then 0 return false because the stream has ended.
            int read = stream.Read(buffer, 0, length);
            int total = read;
            while (total != length)
            {
                if (read == 0)
                    return false;
                read = stream.Read(buffer, total, length - total);
                total += read;
            }
            return true;
        }

        /// <summary>
        /// Lets a stream's parameters be read back only as types of this library, of the core
        /// library and colours, which are all that the logged calls take.
        /// </summary>
        private sealed class StreamTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the recorded type and rejects any type outside the allowed set with a
            /// SerializationException, which stops deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsStreamType(type))
                    throw new SerializationException("Type " + typeName + " cannot be read from a simulation stream.");
                return type;
            }

            private static bool IsStreamType(Type type)
            {
                // Arrays are judged by their element type, so an int[] is checked as an int. A
                // generic type needs every type argument to pass, and its own assembly must also
                // pass the final test.
                if (type.HasElementType)
                    return IsStreamType(type.GetElementType());
                if (type.IsGenericType && !type.GetGenericArguments().All(IsStreamType))
                    return false;
                return type.Assembly == typeof(SimulationStreamSerialization).Assembly
                    || type.Assembly == typeof(object).Assembly
                    || type == typeof(System.Drawing.Color);
            }
        }
    }
}
