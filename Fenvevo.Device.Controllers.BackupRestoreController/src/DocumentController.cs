/*
 * Moves media and size profile lists between in-memory objects and files: comma-separated text,
 * XML and binary-serialized data. Reading CSV first checks the header line for the expected column
 * names. It then splits each later line with a quote-aware splitter and assigns each field to a
 * property by matching its column's header text, so column order does not matter. Writing CSV
 * takes column names from the writable properties found by reflection, turns values into text and
 * wraps every value in quotes, which the readers strip again. XML load and save hand the element
 * contents to the profile objects' own Deserialize and Serialize methods. Binary loading only
 * accepts the requested type and the types its fields declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    /// DocumentController class is deal with document xml load save apis.
    /// </summary>
    public class DocumentController
    {
        /// <summary>
        /// Quote character used by StringToInt and by the media reader's exact paper-type header
        /// test, where it is stripped before comparing.
        /// </summary>
        private const string Quat = "\"";
        private const string separator = ",";
        /// <summary>
        /// Separator placed between elements when TypedValueToString renders an int array, e.g. {1,
        /// 2, 3} becomes 1,2,3.
        /// </summary>
        private const char INT_ARRAY_CONCAT = ',';

        /// <summary>
        /// Column names the media CSV reader and header check look for; each is matched as a
        /// substring of a header cell, so a header cell still wrapped in quotes, such as
        /// "MediaWeight", still matches.
        /// </summary>
        private const string MediaProfileGroupInformationAttributeName = "MediaProfileName";
        private const string MediaProfileGroupInformationAttributeDescription = "Description";
        private const string MediaProfileGroupInformationAttributeWeight = "MediaWeight";
        private const string MediaProfileGroupInformationAttributeColorName = "ColorName";
        private const string MediaProfileGroupInformationAttributeTexture = "Texture";
        private const string MediaProfileGroupInformationAttributeHoleType = "HoleType";
        /// <summary>
        /// "Type" is a substring of HoleType and TypeDetails, so the header check counts those
        /// cells under this branch, and the media reader compares this name by equality instead of
        /// Contains.
        /// </summary>
        private const string MediaProfileGroupInformationAttributePaperType = "Type";
        private const string MediaProfileGroupInformationAttributePaperTypeDetail = "TypeDetails";
        private const string MediaProfileGroupInformationAttributePrePrinted= "PrePrinted";
        private const string MediaProfileGroupInformationAttributeRecycledContent = "RecycledContent";
        private const string MediaProfileGroupInformationAttributeFrontCoating = "FrontCoating";
        private const string MediaProfileGroupInformationAttributeBackCoating = "BackCoating";
        private const string MediaProfileMediaAttributeGrainDirection = "GrainDirection";
        private const string MediaProfileMediaAttributeFeedDirection = "FeedDirection";

        /// <summary>
        /// Column names for size profile CSV files, matched by substring against each header cell
        /// in the same way as the media names.
        /// </summary>
        private const string SizeProfileName = "SizeProfileName";
        private const string SizeProfileDimensionX = "SizeProfileDimensionX";
        private const string SizeProfileDimensionY = "SizeProfileDimensionY";
        private const string SizeProfileDimensionUnit = "SizeProfileDimensionUnit";

        /// <summary>
        /// Convert the quoted string to an integer value
        /// </summary>
        /// <param name="myNumbers">The string we want to convert to an integer value</param>
        /// <returns>The number that is returned by converting the input string</returns>
        private static int StringToInt(string myNumbers)
        {
            string myConvert = string.Empty;

            // Quotes are removed only when the text both starts and ends with one, and then every
            // quote in it goes, so "\"42\"" yields 42; text without surrounding quotes leaves
            // myConvert empty and int.Parse throws FormatException.
            if (myNumbers.StartsWith(Quat) && myNumbers.EndsWith(Quat))
            {
                myConvert = myNumbers.Replace(Quat, string.Empty);
            }

            return int.Parse(myConvert);
        }

        /// <summary>
        /// It checks whether the CSV file header is valid or not for Size Profile.
        /// </summary>
        /// <param name="path">The csv file name with file path.</param>
        /// <returns>returns true if the csv file headers are valid else returns false.</returns>
        private static bool IsSizeCSVValid(String path)
        {
            // Only the first line is inspected; a missing file, or an empty file where ReadLine
            // returns null, raises an exception that the catch reports as false.
            List<string> header = new List<string>();
            try
            {
                using (StreamReader stream = new StreamReader(path))
                {
                    int count = 0;

                    string[] headers = stream.ReadLine().Split(',');
                    foreach (string hdr in headers)
                    {
                        header.Add(hdr);
                    }

                    // The branches are exclusive, so each header cell adds at most one to count
                    // and cells matching no name are ignored; the file passes only when exactly
                    // four cells match, so an extra unrelated column is accepted while a fifth
                    // matching column fails.
                    foreach (string val in header)
                    {
                        if (val.Contains(SizeProfileName))
                        {
                            count++;
                        }
                        else if (val.Contains(SizeProfileDimensionX))
                        {
                            count++;
                        }
                        else if (val.Contains(SizeProfileDimensionY))
                        {
                            count++;
                        }
                        else if (val.Contains(SizeProfileDimensionUnit))
                        {
                            count++;
                        }
                    }

                    if (count == 4)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// It checks whether the CSV file header is valid or not for Media Profile
        /// </summary>
        /// <param name="path">The csv file name with file path.</param>
        /// <returns>returns true if the csv file headers are valid else returns false.</returns>
        private static bool IsCSVValid(String path)
        {
            List<string> header = new List<string>();
            try
            {
                using (StreamReader stream = new StreamReader(path))
                {
                    int count = 0;

                    string[] headers = stream.ReadLine().Split(',');
                    foreach (string hdr in headers)
                    {
                        header.Add(hdr);
                    }

                    // Same counting as the size check, with fourteen names: the first matching
                    // branch wins, so a HoleType or TypeDetails cell is counted by the "Type"
                    // branch, and the file passes only when exactly fourteen header cells match
                    // any name.
                    foreach (string val in header)
                    {
                        if (val.Contains(MediaProfileGroupInformationAttributeName))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeDescription))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeWeight))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeColorName))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributePaperType))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeTexture))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeHoleType))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributePaperTypeDetail))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributePrePrinted))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeRecycledContent))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeFrontCoating))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileGroupInformationAttributeBackCoating))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileMediaAttributeGrainDirection))
                        {
                            count += 1;
                        }
                        else if (val.Contains(MediaProfileMediaAttributeFeedDirection))
                        {
                            count += 1;
                        }
                    }

                    if (count == 14)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Deserializes the data from a binary file.
        /// </summary>
        /// <typeparam name="T">Class type which recieves data as a parameter.</typeparam>
        /// <param name="ClassData">The deserialized data, or the default value on failure.</param>
        /// <param name="FileName">The binary file name with path.</param>
        /// <returns>Result of a load operation.</returns>
        public static bool LoadData<T>(out T ClassData, string FileName)
        {
            bool result = false;
            try
            {
                // FileMode.Open requires an existing file, so a missing file throws and is
                // reported as false.
                using (FileStream stream = new FileStream(FileName, FileMode.Open))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder is asked for every type name recorded in the stream and throws
                    // for any type outside its admitted set, so a file naming another type fails
                    // inside Deserialize and ends in the catch.
                    formatter.Binder = new DataTypeBinder(typeof(T));
                    // The cast throws InvalidCastException when the root object is not a T, which
                    // the catch also turns into false.
                    ClassData = (T)formatter.Deserialize(stream);
                }
                result = true;
            }
            catch (Exception)
            {
                // ClassData is an out parameter and must be assigned on every path; default is
                // null for reference types and zero for value types.
                ClassData = default;
                return false;
            }
            return result;
        }

        /// <summary>
        /// Admits only the type LoadData reads and the types its serialized fields declare, so a
        /// file naming any other type fails to load instead of creating it.
        /// </summary>
        private class DataTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Types reachable from the root type; filled once by the constructor and afterwards
            /// only read by BindToType.
            /// </summary>
            private readonly List<Type> admitted = new List<Type>();

            public DataTypeBinder(Type type)
            {
                // The whole set is built from the root type before the formatter asks for any
                // name.
                Admit(type);
            }

            private void Admit(Type type)
            {
                // The early return stops recursion on types that refer to themselves, such as a
                // class with a field of its own type, and keeps each type listed once.
                if (admitted.Contains(type))
                {
                    return;
                }
                admitted.Add(type);
                // Arrays admit their element type and generic types their type arguments, so a
                // field declared as List<Foo> or Foo[] also admits Foo.
                if (type.HasElementType)
                {
                    Admit(type.GetElementType());
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    Admit(argument);
                }
                // Walks up the base class chain because DeclaredOnly returns just the fields
                // declared on that exact type; fields marked NonSerialized are skipped since the
                // formatter does not write them.
                for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
                {
                    foreach (FieldInfo field in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsNotSerialized)
                        {
                            Admit(field.FieldType);
                        }
                    }
                }
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // The name is rebuilt as an assembly-qualified name; if Type.GetType cannot
                // resolve it, or resolves a type outside the admitted set, deserialization stops
                // with a SerializationException carrying the type name.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !admitted.Contains(type))
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }
        }
        

        #region DeserializeCSV
        /// <summary>
        /// method reads the CSV file from the selected path into a size profile list.
        /// </summary>
        /// <param name="path">The csv file name with file path.</param>
        /// <param name="_deserializedSizeProfileListObj">The deserialized size profile list.</param>
        /// <returns>returns true if the deserialize operation of csv file is successful, else returns false.</returns>
        public static bool DeserializeCSV(string path, out SizeProfileListObj _deserializedSizeProfileListObj)
        {
            // This is the header of the csv file, Used List<string> since we cant predict the number of elements in array.
            List<string> header = new List<string>();
            // The out list is created before validation, so a file failing the header check still
            // hands back an empty list with false, while an exception during parsing hands back
            // null.
            _deserializedSizeProfileListObj = new SizeProfileListObj();
            _deserializedSizeProfileListObj.SizeProfileListValue = new List<SizeProfileObj>();

            if (IsSizeCSVValid(path))
            {
                try
                {
                    using (StreamReader _streamReader = new StreamReader(path))
                    {
                        // Header cells are split on every comma, unlike data rows, and keep their
                        // quotes; the Contains tests below still find the names inside them.
                        string[] headers = _streamReader.ReadLine().Split(',');

                        foreach (string hdr in headers)
                        {
                            header.Add(hdr);
                        }

                        // Running this loop until it reads the end of the file
                        while (!_streamReader.EndOfStream)
                        {
                            // Reading all the values from a single row into string array
                            string[] rows = SplitCsvLine(_streamReader.ReadLine());

                            SizeProfileObj sizeProfileObj = new SizeProfileObj();
                            sizeProfileObj.SizeProfileAttribute = new SizeProfileAttribute();

                            // Fields are addressed by header position, so a row with fewer fields
                            // than the header throws IndexOutOfRangeException, which the catch
                            // turns into false; fields beyond the header count are ignored, and
                            // empty fields leave the property at its default.
                            for (int i = 0; i < headers.Length; i++)
                            {
                                // To avoid null exceptions
                                if (!string.IsNullOrEmpty(rows[i]))
                                {
                                    // SplitCsvLine keeps quote characters in each field, so they
                                    // are removed here; e.g. the field "\"210\"" becomes 210
                                    // before Double.Parse, which reads it using the current
                                    // culture's number format.
                                    string profileValue = rows[i].Replace("\"", string.Empty);
                                    if (header[i].Contains(SizeProfileName))
                                    {
                                        sizeProfileObj.SizeProfileAttribute.SizeProfileName = profileValue;
                                    }
                                    else if (header[i].Contains(SizeProfileDimensionX))
                                    {
                                        sizeProfileObj.SizeProfileAttribute.SizeProfileDimensionX = Double.Parse(profileValue);
                                    }
                                    else if (header[i].Contains(SizeProfileDimensionY))
                                    {
                                        sizeProfileObj.SizeProfileAttribute.SizeProfileDimensionY = Double.Parse(profileValue);
                                    }
                                    else if (header[i].Contains(SizeProfileDimensionUnit))
                                    {
                                        // Enum names are parsed ignoring case, so a member name
                                        // written by TypedValueToString reads back whatever its
                                        // casing; an unknown name throws and fails the whole file.
                                        sizeProfileObj.SizeProfileAttribute.SizeProfileDimensionUnit =(MEDIA_PROFILE_DIMENSION_UNIT_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE), profileValue, true);
                                    }
                                }
                            }

                            // Each data line after the header adds one profile, even when all of
                            // its fields were empty.
                            _deserializedSizeProfileListObj.SizeProfileListValue.Add(sizeProfileObj);
                        }
                        _streamReader.Close();
                    }
                }
                catch (Exception)
                {
                    // Profiles already read before the failing line are discarded along with the
                    // list.
                    _deserializedSizeProfileListObj = null;
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// method reads the CSV file from the selected path into a media profile list.
        /// </summary>
        /// <param name="path">The csv file name with file path.</param>
        /// <param name="_deserializedMediaProfileListObj">The deserialized media profile list.</param>
        /// <returns>returns true if the deserialize operation of csv file is successful, else returns false.</returns>
        public static bool DeserializeCSV(string path, out MediaProfileListObj _deserializedMediaProfileListObj)
        {
            // This is the header of the csv file, Used List<string> since we cant predict the number of elements in array.
            List<string> header = new List<string>();
            // Same out-parameter rule as the size overload: an empty list on a failed header
            // check, null after an exception during parsing.
            _deserializedMediaProfileListObj = new MediaProfileListObj();
            _deserializedMediaProfileListObj.MediaProfileListValue = new List<MediaProfileObj>();

            if (IsCSVValid(path))
            {
                try
                {
                    using (StreamReader _streamReader = new StreamReader(path))
                    {
                        string[] headers = _streamReader.ReadLine().Split(',');

                        foreach (string hdr in headers)
                        {
                            header.Add(hdr);
                        }

                        // Running this loop until it reads the end of the file
                        while (!_streamReader.EndOfStream)
                        {
                            // Reading all the values from a single row into string array
                            string[] rows = SplitCsvLine(_streamReader.ReadLine());

                            // Fields are set directly on the profile object, with no nested
                            // attribute object as in the size reader.
                            MediaProfileObj mediaProfileObj = new MediaProfileObj();
                            for (int i = 0; i < headers.Length; i++)
                            {
                                // To avoid null exceptions
                                if (!string.IsNullOrEmpty(rows[i]))
                                {
                                    string profileValue = rows[i].Replace("\"", string.Empty);
                                    if (header[i].Contains(MediaProfileGroupInformationAttributeName))
                                    {
                                        mediaProfileObj.MediaProfileName = profileValue;
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeDescription))
                                    {
                                        mediaProfileObj.Description = profileValue;
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeWeight))
                                    {
                                        // Weight, PrePrinted and RecycledContent go through
                                        // Int32.Parse, so a value such as 80.5 throws and fails
                                        // the whole file.
                                        mediaProfileObj.MediaWeight = Int32.Parse(profileValue);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeColorName))
                                    {
                                        mediaProfileObj.ColorName = (MEDIA_PROFILE_COLOR_NAME_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COLOR_NAME_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeTexture))
                                    {
                                        mediaProfileObj.Texture = (MEDIA_PROFILE_TEXTURE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_TEXTURE_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeHoleType))
                                    {
                                        mediaProfileObj.HoleType = (MEDIA_PROFILE_HOLE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_HOLE_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Replace(Quat, string.Empty) == MediaProfileGroupInformationAttributePaperType)
                                    {
                                        mediaProfileObj.Type = (MEDIA_PROFILE_PAPER_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributePaperTypeDetail))
                                    {
                                        mediaProfileObj.TypeDetails = (MEDIA_PROFILE_PAPER_DETAIL_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_DETAIL_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributePrePrinted))
                                    {
                                        mediaProfileObj.PrePrinted = Int32.Parse(profileValue);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeRecycledContent))
                                    {
                                        mediaProfileObj.RecycledContent = Int32.Parse(profileValue);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeFrontCoating))
                                    {
                                        mediaProfileObj.FrontCoating = (MEDIA_PROFILE_COATING_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileGroupInformationAttributeBackCoating))
                                    {
                                        mediaProfileObj.BackCoating = (MEDIA_PROFILE_COATING_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileMediaAttributeGrainDirection))
                                    {
                                        mediaProfileObj.GrainDirection = (MEDIA_PROFILE_GRAIN_DIRECTION_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_GRAIN_DIRECTION_TYPE), profileValue, true);
                                    }
                                    else if (header[i].Contains(MediaProfileMediaAttributeFeedDirection))
                                    {
                                        mediaProfileObj.FeedDirection = (MEDIA_PROFILE_FEED_DIRECTION_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_FEED_DIRECTION_TYPE), profileValue, true);
                                    }
                                }
                            }
                            // One profile is added per data line regardless of how many fields it
                            // set.
                            _deserializedMediaProfileListObj.MediaProfileListValue.Add(mediaProfileObj);
                        }
                        _streamReader.Close();
                    }
                }
                catch (Exception)
                {
                    _deserializedMediaProfileListObj = null;
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion
        #region DeserializeXML API
        /// <summary>
        /// This method loads the xml file and populates the size profile list object
        /// by deserializing the xml object
        /// </summary>
        /// <param name="path">The xml file name with path</param>
        /// <param name="_deserializedSizeProfileListObj">The SizeProfileListObj object </param>
        /// <returns>true/false</returns>
        public static bool DeserializeXML(string path, out SizeProfileListObj _deserializedSizeProfileListObj)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                _deserializedSizeProfileListObj = new SizeProfileListObj();
                _deserializedSizeProfileListObj.SizeProfileListValue = new List<SizeProfileObj>();
                // XmlDocument.Load throws on a missing file or malformed XML, which the catch
                // reports as false with a null list.
                document.Load(path);
                // The list object reads its entries from the root element itself; which elements
                // and attributes become profiles is decided by its Deserialize method.
                _deserializedSizeProfileListObj.Deserialize(document.DocumentElement);
                // A well-formed file that yields no profiles returns false but still hands back
                // the empty list rather than null.
                if (_deserializedSizeProfileListObj.SizeProfileListValue.Count == 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                _deserializedSizeProfileListObj = null;
                return false;
            }

            return true;
        }
        /// <summary>
        /// This method loads the xml file and populates the media profile list object
        /// by deserializing the xml object
        /// </summary>
        /// <param name="path">The xml file name with path</param>
        /// <param name="_deserializedMediaProfileListObj">The MediaProfileListObj object </param>
        /// <returns>true/false</returns>
        public static bool DeserializeXML(string path, out MediaProfileListObj _deserializedMediaProfileListObj)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                _deserializedMediaProfileListObj = new MediaProfileListObj();
                _deserializedMediaProfileListObj.MediaProfileListValue = new List<MediaProfileObj>();
                document.Load(path);
                // Same flow as the size overload: the media list object fills itself from the root
                // element.
                _deserializedMediaProfileListObj.Deserialize(document.DocumentElement);
                // No media profiles read means false, with the empty list still handed back; only
                // an exception yields null.
                if (_deserializedMediaProfileListObj.MediaProfileListValue.Count == 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                _deserializedMediaProfileListObj = null;
                return false;
            }

            return true;
        }
        #endregion

        
        /// <summary>
        /// Writes an XML declaration, a root element named nodeMediaProfile, and one child element
        /// with that same name per profile, each filled by the profile's own Serialize method;
        /// every failure is reported as false rather than thrown.
        /// </summary>
        public static bool StoreToXMLFile(string filename, MediaProfileListObj mediaProfileList, string nodeMediaProfile)
        {
            bool hasStored = true;
            try
            {
                XmlDocument document = new XmlDocument();
               
                // The declaration is appended before the root element because an XML declaration
                // may only stand at the start of a document.
                XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", null, null);
                document.AppendChild(xmldecl);
              
                XmlElement node = document.CreateElement(nodeMediaProfile);
                document.AppendChild(node);
                
                foreach (MediaProfileObj mediaData in mediaProfileList.MediaProfileListValue)
                {
                    
                    // The child elements reuse the root's name, so root and entries share one tag
                    // name in the file.
                    XmlElement childNode = document.CreateElement(nodeMediaProfile);
                    
                    mediaData.Serialize(childNode);
                    
                    node.AppendChild(childNode);
                }

                // Building the document and saving it are guarded separately, but either failure
                // ends the same way, with false.
                try
                {
                    // FileMode.Create replaces any existing file of that name, truncating it
                    // before the document is written.
                    using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                       
                        document.Save(fileStream);
                    }
                }
                catch (Exception)
                {
                    hasStored = false;
                }
            }
            catch (Exception)
            {
                hasStored = false;
            }
            return hasStored;
        }

        /// <summary>
        /// method write CSV file to selected path folder with the selected name.
        /// </summary>
        /// <param name="filename">The csv file name with path</param>
        /// <param name="sizeProfileListObj">The sizeProfileListObj Object </param>
        /// <returns>true/false</returns>
        public static bool StoreToCSVFile(string filename, SizeProfileListObj sizeProfileListObj)
        {
            // Writes one header row and then one row per profile; every cell is wrapped in double
            // quotes and cells are joined with commas.
            bool hasStored = true;
            try
            {
                List<string> header = new List<string>();
                List<List<string>> table = new List<List<string>>();

                // With no profiles the header stays empty but is still added to the table, so the
                // file holds a single blank line; the media overload writes no file at all in that
                // case.
                int sizeCount = sizeProfileListObj.SizeProfileListValue.Count;
                if (sizeCount > 0)
                {
                    // Columns are the writable properties of a fresh SizeProfileAttribute, so the
                    // column set comes from the type rather than the data.
                    header = GetHeaders(new SizeProfileAttribute(), new List<string>()); // Contains Headers of the csv file
                }

                table.Add(header);  // Sets Headers in the starting row of csv file
                if (sizeCount > 0)
                {
                    for (int i = 0; i < sizeCount; i++)
                    {
                        // Each property value is placed by looking up its name in the header; a
                        // readable property that is neither writable nor hidden has no column,
                        // IndexOf returns -1 and the assignment throws, which ends in false.
                        PropertyInfo[] properties = sizeProfileListObj.SizeProfileListValue[i].SizeProfileAttribute.GetType().GetProperties();
                        List<string> row = new List<string>(header.Count);
                        // Filling the row with nulls gives it header.Count slots to index into; a
                        // hidden property that still has a column keeps null there and is written
                        // as an empty quoted cell.
                        row.AddRange(new string[header.Count]);
                        foreach (PropertyInfo prop in properties)
                        {
                            // Underscores are removed before the hidden-name test, so a property
                            // named Dimensional_Unit is skipped too.
                            if (!InvisibleProperties.Contains(prop.Name.Replace("_", "")))
                            {
                                object value = prop.GetValue(sizeProfileListObj.SizeProfileListValue[i].SizeProfileAttribute);
                                // TypedValueToString gives empty text for null, comma-joined
                                // numbers for an int array and ToString otherwise, which for enums
                                // yields the member name that Enum.Parse reads back.
                                row[header.IndexOf(prop.Name)] = TypedValueToString(value);
                            }
                        }

                        table.Add(row);     // The values are being added.
                    }
                }

                // The file is overwritten, since append is false, and written as UTF-8, which with
                // Encoding.UTF8 starts with a byte order mark.
                using (StreamWriter _streamWriter = new StreamWriter(filename, false, Encoding.UTF8))
                {
                    //Iterate through all the rows
                    foreach (List<string> row in table)
                    {
                        // Initialialzing a string builder to accumulate all the values of a single row
                        StringBuilder _stringBuilder = new StringBuilder();
                        int index = 0;
                        foreach (string value in row)
                        {
                            // No comma follows the last cell; e.g. a row holding A and 1.5 is
                            // written as "A","1.5".
                            if (index != row.Count - 1)
                            {
                                _stringBuilder.Append("\"" + value + "\",");
                            }
                            else
                            {
                                _stringBuilder.Append("\"" + value + "\"");
                            }
                            index++;
                        }
                        _streamWriter.Write(_stringBuilder.ToString());
                        _streamWriter.WriteLine();
                    }
                    _streamWriter.Close();
                }
            }
            catch (IOException iex)
            {
                throw iex;
            }
            catch (Exception)
            {
                return hasStored = false;
            }

            return hasStored;
        }

        /// <summary>
        /// method write CSV file to selected path folder with the selected name.
        /// </summary>
        /// <param name="filename">The csv file name with path</param>
        /// <param name="mediaProfileList">The mediaProfileList Object </param>
        /// <returns>true/false</returns>
        public static bool StoreToCSVFile(string filename, MediaProfileListObj mediaProfileList)
        {
            bool hasStored = true;
            try
            {
                List<string> header = new List<string>();
                List<List<string>> table = new List<List<string>>();

                int sizeCount = mediaProfileList.MediaProfileListValue.Count;
                if (sizeCount > 0)
                {
                    // Columns are the writable properties of a fresh MediaProfileObj.
                    header = GetHeaders(new MediaProfileObj(), new List<string>()); // Contains Headers of the csv file
                }
                if (header.Count > 0)
                {
                    // Hidden names are removed by exact match, walking backwards so RemoveAt does
                    // not shift entries not yet checked.
                    for (int i = header.Count - 1; i >= 0; i--)
                    {
                        if (InvisibleProperties.Contains(header[i]))
                        {
                            header.RemoveAt(i);
                        }
                    }
                    // The header row is added only when at least one profile exists, since the
                    // header is empty otherwise.
                    table.Add(header); 
                }
                
                if (sizeCount > 0)
                {
                    for (int i = 0; i < sizeCount; i++)
                    {
                        MediaProfileObj mediaProfileList1 = mediaProfileList.MediaProfileListValue[i];
                        PropertyInfo[] properties = mediaProfileList.MediaProfileListValue[i].GetType().GetProperties();
                        List<string> row = new List<string>(header.Count);
                        row.AddRange(new string[header.Count]);
                        foreach (PropertyInfo prop in properties)
                        {
                            // Hidden properties were removed from the header above and are skipped
                            // here, so header and rows keep the same columns.
                            if (!InvisibleProperties.Contains(prop.Name.Replace("_","")))
                            {
                                object value = prop.GetValue(mediaProfileList1);
                                row[header.IndexOf(prop.Name)] = TypedValueToString(value);
                            }
                        }
                        table.Add(row);
                    }
                    // The file is opened only inside the profile branch, so an empty list creates
                    // or changes no file and still returns true.
                    using (StreamWriter _streamWriter = new StreamWriter(filename, false, Encoding.UTF8))
                    {
                        //Iterate through all the rows
                        foreach (List<string> row in table)
                        {
                            // Initialialzing a string builder to accumulate all the values of a single row
                            StringBuilder _stringBuilder = new StringBuilder();
                            int index = 0;
                            foreach (string value in row)
                            {
                                if (index != row.Count - 1)
                                {
                                    _stringBuilder.Append("\"" + value + "\",");
                                }
                                else
                                {
                                    _stringBuilder.Append("\"" + value + "\"");
                                }
                                index++;
                            }
                            _streamWriter.Write(_stringBuilder.ToString());
                            _streamWriter.WriteLine();
                        }
                        _streamWriter.Close();
                    }

                }
            }
            catch (IOException iex)
            {
                // As in the size overload, I/O errors propagate while any other exception returns
                // false.
                throw iex;
            }
            catch (Exception)
            {
                hasStored = false;
            }

            return hasStored;
        }

      

        /// <summary>
        /// List that contains invisible properties
        /// </summary>
        private static List<string> InvisibleProperties
        {
            get
            {
                // A new list is built on every access; both CSV writers consult it for every
                // property of every row.
                return new List<string>
                {
                    "DimensionalUnit"
                };
            }
        }
        /// <summary>
        /// This helper methods works to add columns to header array
        /// It finds the writable properties of the object passed and adds their names to given List
        /// </summary>
        /// <param name="value">The object whose property names are used as headers.</param>
        /// <param name="h_arr">The list the header names are added to.</param>
        /// <returns>The list with the header names.</returns>
        private static List<string> GetHeaders(object value, List<string> h_arr)
        {
            // Only properties with a setter become columns, and the Contains check keeps names
            // unique if h_arr already holds entries; column order follows GetProperties, and the
            // readers do not rely on it because they match columns by header text.
            PropertyInfo[] properties = value.GetType().GetProperties();
            foreach (PropertyInfo prop in properties)
            {
                string name = prop.Name;
                if (!h_arr.Contains(name) && prop.CanWrite)
                {
                    h_arr.Add(name);
                }
            }
            return h_arr;
        }

        private static string[] SplitCsvLine(string line)
        {
            // Splits on commas outside double quotes, switching the quote state at each quote
            // character while keeping the quotes in the field; for "A,B","3" the result is "A,B"
            // and "3", each with its quotes.
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool inQuotes = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    // A doubled quote switches the state twice and so leaves it unchanged.
                    inQuotes = !inQuotes;
                }
                if (c == ',' && !inQuotes)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            // The text after the last comma is always added, so n separators give n + 1 fields; an
            // empty line gives one empty field and a trailing comma a final empty one.
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        private static string TypedValueToString(object value)
        {
            // Null becomes an empty cell, which the readers skip, leaving that property at its
            // default.
            if (value == null)
            {
                return string.Empty;
            }
            // Only exactly int[] is joined element by element; any other array falls through to
            // ToString, which returns the array's type name.
            if (value.GetType() == typeof(int[]))
            {
                int[] value_arr = (int[])value;
                string tm_value = string.Empty;
                for (int j = 0; j < value_arr.Length; j++)
                {
                    if (j > 0)
                    {
                        // Elements are joined as 1,2,3; the writers then quote the whole cell, so
                        // SplitCsvLine keeps it as one field when it is read back.
                        tm_value += INT_ARRAY_CONCAT;
                    }
                    tm_value += value_arr[j].ToString();
                }
                return tm_value;
            }
            return value.ToString();
        }

        /// <summary>
        /// method write XML file to selected path folder with the selected name.
        /// </summary>
        /// <param name="filename">The xml file name with path</param>
        /// <param name="sizeProfileList">The Size ProfileObj Object </param>
        /// <param name="nodeSizeProfile">The name of the root and child elements</param>
        /// <returns>true/false</returns>
        public static bool StoreToXMLFile(string filename, SizeProfileListObj sizeProfileList, string nodeSizeProfile)
        {
            // Same layout as the media overload: declaration, a root element named
            // nodeSizeProfile, one equally named child per profile filled by that profile's
            // Serialize method, and false on any failure.
            bool hasStored = true;
            try
            {
                XmlDocument document = new XmlDocument();
                // Add xml declare element.
                XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", null, null);
                document.AppendChild(xmldecl);
                // Add root element to document.
                XmlElement node = document.CreateElement(nodeSizeProfile);
                document.AppendChild(node);

                foreach (SizeProfileObj mediaData in sizeProfileList.SizeProfileListValue)
                {
                    // Add child node.
                    XmlElement childNode = document.CreateElement(nodeSizeProfile);
                    // Set child node attribute values.
                    mediaData.Serialize(childNode);
                    // Append child element to the root element
                    node.AppendChild(childNode);
                }

                try
                {
                    // FileMode.Create replaces any existing file, truncating it before the
                    // document is saved.
                    using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        // Save the document object to output stream.
                        document.Save(fileStream);
                    }
                }
                catch (Exception)
                {
                    hasStored = false;
                }
            }
            catch (Exception)
            {
                hasStored = false;
            }
            return hasStored;
        }
    }
}
