/*
 * Serializable classes mirror a configuration document's appSettings list of key/value add
 * entries, and a static gate runs a start action only when a licence check reports valid. Failures
 * from the check or the start are shown through the exception handler instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CybeVel.LoggingUtility;
using CybeVel.LoggingUtility.ExceptionHandlingForms;

namespace CybeVel.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }

    public class AppSettings
    {
        /// <summary>
        /// Each repeated add element maps to one list item, with no wrapping element.
        /// </summary>
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }

    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    public static class LicencingValidation
    {
        public static void StartIfValid(Action startProtected, Action checkSoftwarePotentialLicencing)
        {
            try
            {
                var isLicenceValid = Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing);

                // An invalid licence silently skips startup; no exception is raised here.
                if (isLicenceValid)
                {
                    startProtected();
                }
            }
            catch (Exception e)
            {
                // This covers exceptions from both the licence check and startProtected.
                ExceptionHandler.Show(e);
            }
        }
    }
}
