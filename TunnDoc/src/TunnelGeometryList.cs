namespace TunnDoc
{
    public class TunnelGeometryList
    {
        private TunnelGeometry first;
        private long geometryAmount;
        private string projectID;
        private string tunnelID;
        private TunnelGeometryList next;
        public TunnelGeometryList()
        {
            first = null;
            geometryAmount = 0;
            tunnelID = "";
        } // End constructor TunnelGeometryList

        public TunnelGeometry First
        {
            get { return first; }
            set { first = value; }
        } // End property First

        public TunnelGeometryList NextGeometryList
        {
            get { return next; }
            set { next = value; }
        } // End property NextGeometryList
        /// <summary>
        /// This methods detects if a geometry with a given chainage number exists in
        ///  the list. If it doesn't exist, then insert it in its order, and increase the amount of geometries by 1
        /// </summary>
        /// <param name="geometry">Geometry to add to the list</param>
        public string InsertTunnelGeometry(TunnelGeometry geometry)
        {
            if (first == null)
            {
                this.first = geometry;
            }
            else
            {
                string temp = FindGeometry(geometry);
                if (temp != "")
                    return temp;

                if (this.first.ChainageNo > geometry.ChainageNo)
                {
                    geometry.Next = first;
                    first = geometry;
                }
                else
                {
                    TunnelGeometry temp2 = first;
                    while (temp2.Next != null && temp2.Next.ChainageNo < geometry.ChainageNo)
                        temp2 = temp2.Next;
                    geometry.Next = temp2.Next;
                    temp2.Next = geometry;
                }
            } // End else
            geometryAmount++;
            return "";
        } // End method InsertTunnelGeometry

        /// <summary>
        /// This method detects if a geometry with a given chainage number exists in
        /// the list.
        /// </summary>
        public string FindGeometry(TunnelGeometry geometry)
        {
            TunnelGeometry current = first;
            while (current != null)
                if (current.ChainageNo == geometry.ChainageNo)
                    return "Chainage exists" + current.ChainageNo;
                else
                    current = current.Next;
            return "";
        } // End method FindGeometry

        public TunnelGeometry FindGeometry(double chainageNo)
        {
            TunnelGeometry current = first;
            while (current != null)
                if (current.ChainageNo == chainageNo)
                    return current;
                else
                    current = current.Next;
            return null;
        } // End method FindGeometry

        public long Amount
        {
            get { return geometryAmount; }
            set { geometryAmount = value; }
        } // End property Amount
        public string TunnelID
        {
            get { return tunnelID; }
            set { tunnelID = value; }
        } // End property TunnelID
        public string ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        } // End property ProjectID
        /// <summary>
        /// This method deletes a Geometry with a given chainage number. It detects the geometry's
        /// location through the chainage, and locates the geometry, removes it from list and points
        /// other geometries that have come after to the geometry that came before the one deleted.
        /// </summary>
        /// <param name="geometry">The TunnelGeometry object with the chainage number you want deleted.</param>
        public void DeleteGeometry(TunnelGeometry geometry)
        {
            if (this.geometryAmount == 1 && this.first.ChainageNo == geometry.ChainageNo)
            {
                this.first = null;
                this.geometryAmount = 0;
                return;
            }
            TunnelGeometry current = first;
            TunnelGeometry forrige = null;
            if (this.first.ChainageNo == geometry.ChainageNo)
            {
                this.first = first.Next;
                this.geometryAmount--;
                return;
            }

            while (current != null)
            {
                if (current.ChainageNo == geometry.ChainageNo)
                {
                    forrige.Next = current.Next;
                    this.geometryAmount--;
                    return;
                }
                forrige = current;
                current = current.Next;
            }
        } // End method DeleteGeometry




        /// <summary>
        /// This method updates a geometry. Method does not delete a geometry then insert it again. 
        /// It just does a reassignment of attributes in the existing one with the new ones, all denoted by the same chainage.
        /// </summary>
        /// <param name="geometry">The geometry you want to update.</param>
        public void UpdateGeometry(TunnelGeometry geometry)
        {
            TunnelGeometry current = first;
            while (current != null)
                if (current.ChainageNo == geometry.ChainageNo)
                {
                    current.BLLeft.X = geometry.BLLeft.X;
                    current.BLLeft.LocalX = geometry.BLLeft.LocalX;
                    current.BLLeft.Y = geometry.BLLeft.Y;
                    current.BLLeft.LocalY = geometry.BLLeft.LocalY;

                    current.BLRight.X = geometry.BLRight.X;
                    current.BLRight.LocalX = geometry.BLRight.LocalX;
                    current.BLRight.Y = geometry.BLRight.Y;
                    current.BLRight.LocalY = geometry.BLRight.LocalY;

                    current.VLLeft.X = geometry.VLLeft.X;
                    current.VLLeft.LocalX = geometry.VLLeft.LocalX;
                    current.VLLeft.Y = geometry.VLLeft.Y;
                    current.VLLeft.LocalY = geometry.VLLeft.LocalY;

                    current.VLRight.X = geometry.VLRight.X;
                    current.VLRight.LocalX = geometry.VLRight.LocalX;
                    current.VLRight.Y = geometry.VLRight.Y;
                    current.VLRight.LocalY = geometry.VLRight.LocalY;

                    current.PointsCL.X = geometry.PointsCL.X;
                    current.PointsCL.LocalX = geometry.PointsCL.LocalX;
                    current.PointsCL.Y = geometry.PointsCL.Y;
                    current.PointsCL.LocalY = geometry.PointsCL.LocalY;
                    break;
                }
                else
                    current = current.Next;

        } // End method UpdateGeometry
    } // End class TunnelGeometryList
}// End namespace TunnDoc
