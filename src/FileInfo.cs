/*
 * Holds one file's name and last-update time, which XML serialization maps to the "name" and
 * "lastUpdateTime" elements of each entry that listFiles returns.
 */
using System;
using System.Xml.Serialization;

namespace SYRIVO.Sdk.CallFlowProvisioningCapability
{
    public class FileInfo
    {

        private string name;
        /// <summary>
        /// Remains DateTime.MinValue unless a value is set.
        /// </summary>
        private DateTime lastUpdateTime;

        [XmlElement(ElementName = "name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlElement(ElementName = "lastUpdateTime")]
        public DateTime LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }
    }
}
