namespace SydeBex.Utilities.SerializationUtils
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The serializer.
    /// </summary>
    public static class Serializer
    {
        #region Methods

        /// <summary>
        /// Writes the object as XML, replacing any file at that path.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string fullPath)
        {
            using (StreamWriter writer = new StreamWriter(fullPath, false))
            {
                new XmlSerializer(oSerializationObject.GetType()).Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the given type from the XML file. With useCanDeserializeToCheck, a
        /// file that does not hold that type gives null. A read error gives null when
        /// catchExceptions is set, and is thrown otherwise.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string fullPath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(oSerializationClass);
                using (FileStream stream = File.OpenRead(fullPath))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }

                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        #endregion
    }
}
