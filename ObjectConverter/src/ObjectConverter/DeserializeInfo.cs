/*
 * Pairs an XML file path with the root type used to read it; GroupAuthorizationInformation creates
 * one per recognized file and gets it back with the deserialized object.
 */
using System;

namespace ObjectConverter
{
    public class DeserializeInfo
    {
        public DeserializeInfo()
        {
        }
        public DeserializeInfo(String file_path, Type root)
        {
            xml_file_path = file_path;
            xml_root_type = root;
        }
        public String xml_file_path
        {
            get { return xml_file_path_; }
            set { xml_file_path_ = value; }
        }

        public Type xml_root_type
        {
            get { return xml_root_type_; }
            set { xml_root_type_ = value; }
        }

        private Type xml_root_type_;
        /// <summary>
        /// The path defaults to empty, while the root type stays null until a constructor or setter
        /// supplies it.
        /// </summary>
        private String xml_file_path_ = "";
    }
}
