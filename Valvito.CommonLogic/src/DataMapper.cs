/*
 * Loads and saves the whole Base as XML through one shared XmlSerializer and default reader
 * settings.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Valvito.CommonLogic.BusinessObjects;

namespace Valvito.CommonLogic
{
    public static class DataMapper
    {
        private static readonly XmlReaderSettings settings = new XmlReaderSettings();

        private static readonly XmlSerializer serializer =
            new XmlSerializer(typeof(Base));

        public static Base LoadBaseFromXml(string path)
        {
            // A null or empty path raises NullReferenceException rather than an argument
            // exception.
            if (string.IsNullOrEmpty(path)) throw new NullReferenceException();
            using (Stream stream = File.OpenRead(path))
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                return (Base)serializer.Deserialize(reader);
            }
        }

        public static void SaveBaseToXml(string path, Base baseToSave)
        {
            if (string.IsNullOrEmpty(path)) throw new NullReferenceException();
            // XmlWriter.Create with a path creates the file or overwrites an existing one, and the
            // using block flushes and closes it.
            using (XmlWriter writer = XmlWriter.Create(path))
            {
                serializer.Serialize(writer, baseToSave);
            }
        }
    }
}
