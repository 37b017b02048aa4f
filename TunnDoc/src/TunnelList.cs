using System;

namespace TunnDoc
{
    /// <summary>
    /// Object to store Tunnel-objects in a single linked list for dynamic storage.
    /// </summary>
    public class TunnelList
    {
        public  Tunnel firstTunnel;   
        private int tunnelAmount;

        /// <summary>
        /// TunnelList constructor
        /// </summary>
        public TunnelList()
        {
            firstTunnel = null;
            tunnelAmount = 0;
        }

        /// <summary>
        /// Function to SET and GET the amount of Tunnels stored in the TunnelList
        /// </summary>
        public int TunnelAmount
        {
            get { return tunnelAmount; }
            // Setting this by hand can desynchronise the count from the list, and showTunnels
            // sizes its array from this count.
            set { tunnelAmount = value; }
        }

        /// <summary>
        /// Insert a tunnel-object in to the tunnel-list
        /// </summary>
        /// <param name="tunnel">Object containing tunnel data of the type Tunnel</param>
        /// <returns> True if insert is complete. False if tunnel with that id already exists.</returns> 
        public bool insertTunnel(Tunnel tunnel)
        {
            // The duplicate-id check runs only for a non-empty list, so the first tunnel is always
            // accepted.
            if (firstTunnel == null) 
            {
                firstTunnel = tunnel;
            }
            else
            {
                if ((findTunnel(tunnel.TunnelId)) != null)
                {
                    return false;
                }
                Tunnel current = firstTunnel;
                while (current.nextTunnel != null) 
                {
                    current = current.nextTunnel;
                }
                current.nextTunnel = tunnel;
            }
            tunnelAmount += 1;
            return true;
        }

        /// <summary>
        /// Function to find a specific tunnel from its ID
        /// </summary>
        /// <param name="id">Specific tunnel-ID</param>
        /// <returns>Returns the Tunnel-object belonging to the given ID if it exists. Null if it doesn't</returns> 
        public Tunnel findTunnel(string id)  
        {
            Tunnel current = firstTunnel;
            while (current != null)  
            {
                if (current.TunnelId.Equals(id))  
                {
                    return current;  
                }
                current = current.nextTunnel;  
            }
            
            return null;
        }

        /// <summary>
        /// Function to find a specific tunnel from its tunnel number, ignoring case
        /// </summary>
        /// <param name="geometryid">Specific tunnel number</param>
        /// <returns>Returns the Tunnel-object belonging to the given number if it exists. Null if it doesn't</returns> 
        public Tunnel findTunnelNumber(string geometryid)
        {
            Tunnel current = firstTunnel;
            while (current != null)
            {
                // The comparison uses ToLower, so "t1" matches "T1". It throws if a tunnel number
                // or the argument is null.
                if (current.TunnelNumber.ToLower() == geometryid.ToLower())
                {
                    return current;
                }
                current = current.nextTunnel;
            }

            return null;
        }

        /// <summary>
        /// Function to remove a specific tunnel from the tunnel-list
        /// </summary>
        /// <param name="tunnel">Tunnel-object to remove</param>
        public void deleteTunnel(Tunnel tunnel)
        {
            // The tunnel must be in the list. Otherwise the loop walks off the end and
            // dereferences null.
            if (firstTunnel == tunnel)
            {
                firstTunnel = firstTunnel.nextTunnel;
            }
            else
            {
                Tunnel current = firstTunnel;
                while (current.nextTunnel != tunnel)
                {
                    current = current.nextTunnel;
                }
                current.nextTunnel = tunnel.nextTunnel;
            }
            tunnelAmount -= 1;
        }

        /// <summary>
        /// Function that stores and returns two-dimensional string array for the information necessary for a table presentation in 
        /// the GUI.
        /// </summary>
        /// <returns>Returns two-dimensional string array for the information necessary for a table presentation in 
        /// the GUI</returns>
        public string[,] showTunnels()
        {
            // The rows are sized by tunnelAmount. If the count is lower than the number of linked
            // tunnels, the loop indexes past the array and throws.
            string[,] tunnels = new string[tunnelAmount, 4];
            Tunnel current = firstTunnel;
            int i = 0;
            while (current != null)  
            {
                tunnels[i, 0] = current.TunnelId;
                tunnels[i, 1] = current.ChildTo.ToString();
                tunnels[i, 2] = current.ParentChainage.ToString();
                // Description is stored as-is and may be null for tunnels whose description was
                // never set.
                tunnels[i, 3] = current.Description;
                current = current.nextTunnel;  
                i++;
            }
            return tunnels;
        }
    }
}
