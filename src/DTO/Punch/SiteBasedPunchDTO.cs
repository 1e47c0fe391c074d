/*
 * Carries one site-linked punch with its status, date and time all held as text, rather than the
 * DateTime and numeric types PunchDTO uses. It also holds site details and attached
 * AlfrescoUpdateDTO records, and no value is parsed or derived from another.
 */
using System;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.DTO.Alfresco;


namespace Evrenia.PayrollDAL.DTO.Punch
{
    public class SiteBasedPunchDTO
    {
        int punchid;
        String punchstatus;
        String punchdate;
        String punchtime;
        String geocode;

        String additionalinformation;
        int siteid;
        String sitename;

        public int PunchId { get { return punchid; } set { punchid = value; } }
        public String PunchStatus { get { return punchstatus; } set { punchstatus = value; } }
        public String PunchDate { get { return punchdate; } set { punchdate = value; } }
        public String PunchTime { get { return punchtime; } set { punchtime = value; } }
        public String GeoCode { get { return geocode; } set { geocode = value; } }

        public String AdditionalInformation { get { return additionalinformation; } set { additionalinformation = value; } }

        public int SiteId { get { return siteid; } set { siteid = value; } }
        public String SiteName { get { return sitename; } set { sitename = value; } }

        /// <summary>
        /// Each instance starts with its own empty list, so items can be added without setup; the
        /// virtual setter can replace it, including with null.
        /// </summary>
        private List<AlfrescoUpdateDTO> alfrescoarray = new List<AlfrescoUpdateDTO>();

        public virtual List<AlfrescoUpdateDTO> AlfrescoArray { get { return alfrescoarray; } set { alfrescoarray = value; } }



    }
}
