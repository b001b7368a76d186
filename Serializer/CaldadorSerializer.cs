using System;
using System.IO;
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
                    return new BinaryFormatter().Deserialize(Stream);
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to read " + FilePath + ".", ex);
            }
        }
    }
}
