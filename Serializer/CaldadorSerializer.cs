using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Caldador.Exceptions;

namespace Caldador.Serializer
{
    // Writes an object graph to a file and reads it back; used for the lock (.flk) and key (.fky) files.
    public static class CaldadorSerializer
    {
        public static void Serialize(string FilePath, object Graph)
        {
            try
            {
                using (FileStream Stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    new BinaryFormatter().Serialize(Stream, Graph);
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to write " + FilePath + ".", ex);
            }
        }

        public static object Deserialize(string FilePath)
        {
            try
            {
                using (FileStream Stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BinaryFormatter Formatter = new BinaryFormatter();
                    Formatter.Binder = new LockFileBinder();
                    return Formatter.Deserialize(Stream);
                }
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to read " + FilePath + ".", ex);
            }
        }

        // Reads only the types that the lock and key files hold: a Hashtable of names, maps, blocks, salt and hash.
        private class LockFileBinder : SerializationBinder
        {
            private static readonly Type[] _Allowed = { typeof(Hashtable), typeof(string), typeof(int[]), typeof(byte[]), typeof(byte[][]), typeof(object[]) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type Allowed in _Allowed)
                    if (Allowed.FullName == typeName)
                        return Allowed;
                throw new SerializationException(typeName + " is not part of a lock or key file.");
            }
        }
    }
}
