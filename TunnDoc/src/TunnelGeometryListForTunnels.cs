using System;

namespace TunnDoc
{
    public class TunnelGeometryListForTunnels
    {
        private TunnelGeometryList first;

        private int geometryAmount;		//Number of TunnelGeometryLists involved in TunnelGeometryListForTunnels.

        public TunnelGeometryListForTunnels()
        {
            first = null;
            geometryAmount = 0;
        }

        /// <summary>
        /// Inserts a TunnelGeometryList at end of a TunnelGeometryListForTunnels
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns>
        /// "tunnel exists" if the TunnelGeometryList was found, otherwise an empty string
        /// </returns>
        public string InsertTunnelGeometry(TunnelGeometryList geometry)
        {
            if (first == null)
            {
                first = geometry;
            }
            else
            {
                if (FindGeometry(geometry.ProjectID + "-" + geometry.TunnelID).TunnelID == geometry.TunnelID)
                {
                    return geometry.TunnelID + " exists";
                }
                TunnelGeometryList geometryList = first;
                while (geometryList.NextGeometryList != null)					//go to end of TunnelGeometryList in TunnelGeometryListForTunnels
                {
                    geometryList = geometryList.NextGeometryList;
                }
                geometryList.NextGeometryList = geometry;								//insert new TunnelGeometryList at end in TunnelGeometryListForTunnels
            }
            geometryAmount++;
            return "";
        }

        /// <summary>
        /// If the TunnelGeometryList is found in the TunnelGeometryList,
        /// we update the TunnelGeometryList; if not, we run the InsertTunnelGeometry method in
        /// the TunnelGeometryList.
        /// </summary>
        /// <param name="geometry"></param>
        public void UpdateTunnelGeometry(TunnelGeometryList geometry)
        {
            TunnelGeometryList geometryList = null;
            geometryList = FindGeometry(geometry.ProjectID + "-" + geometry.TunnelID);
            if (geometryList.TunnelID == geometry.TunnelID)
            {
                // The given list takes the found list's place in the chain.
                geometry.NextGeometryList = geometryList.NextGeometryList;
                if (first == geometryList)
                {
                    first = geometry;
                }
                for (TunnelGeometryList previous = first; previous != null; previous = previous.NextGeometryList)
                {
                    if (previous.NextGeometryList == geometryList)
                    {
                        previous.NextGeometryList = geometry;
                    }
                }
                return;
            }
            InsertTunnelGeometry(geometry);
        }

        /// <summary>
        /// Finds a TunnelGeometryList.
        /// </summary>
        /// <param name="tunnelID"></param>
        /// <returns>
        /// Returns the TunnelGeometryList or an empty TunnelGeometryList.
        /// </returns>
        public TunnelGeometryList FindGeometry(string tunnelID)
        {
            string tunnel = "";
            TunnelGeometryList geometry = first;
            while (geometry != null)							//is the TunnelGeometryListForTunnels not empty
            {
                tunnel = geometry.ProjectID + "-" + geometry.TunnelID;
                if (tunnel.ToLower() == tunnelID.ToLower())								//is the searched TunnelGeometryList in the list
                {
                    return geometry;
                }
                geometry = geometry.NextGeometryList;										//set geometry to next TunnelGeometryList in the TunnelGeometryListForTunnels to search for tunnelID
            }
            TunnelGeometryList geometryList = new TunnelGeometryList();
            TunnelGeometry tempGeometry = new TunnelGeometry();
            geometryList.InsertTunnelGeometry(tempGeometry);
            geometryList.TunnelID = tunnelID;
            return geometryList;											//if geometryList is not found, return an empty TunnelGeometryList
        }

        /// <summary>
        /// Deletes a specified TunnelGeometryList.
        /// </summary>
        /// <param name="tunnelID">
        /// Specifies the TunnelGeometryList to be deleted 
        /// </param>
        public void DeleteTunnelGeometry(string tunnelID)
        {
            TunnelGeometryList prevList = null;
            TunnelGeometryList geometryList = first;
            while (geometryList != null)
            {
                if (geometryList.TunnelID == tunnelID)
                {
                    if (prevList == null)
                    {
                        first = geometryList.NextGeometryList;
                    }
                    else if (geometryList.NextGeometryList == null)
                    {
                        prevList.NextGeometryList = null;
                    }
                    else
                    {
                        prevList.NextGeometryList = geometryList.NextGeometryList;
                    }
                    geometryAmount--;
                    geometryList = null;
                }
                prevList = geometryList;
                if (geometryList != null)
                {
                    geometryList = geometryList.NextGeometryList;
                }
            }
        }

        /// <summary>
        /// Gets the first element in TunnelGeometryListForTunnels.
        /// </summary>
        public TunnelGeometryList First
        {
            get { return this.first; }
            set { this.first = value; }
        }

        public void IncreaseGeometryAmount()
        {
            this.geometryAmount++;
        }
    }
}
