/*
 * Stores ad network entries made of an id, a name and an order number. NativeInsterAdOrder.addata
 * forwards to IDNetwork.add_adnetwork, which wraps the values in a new ADNetwork and appends it to
 * the list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SelteMex  
    
{
    public class ADNetwork
    {
        public int  mp_id;
        public string network_adname;
        public int netowrk_adorder;

        public ADNetwork(int setmp_id,string setadnetworkname,int setorder)
        {
            mp_id = setmp_id;
            network_adname = setadnetworkname;
            netowrk_adorder = setorder;
        }
    }

    public class IDNetwork
    {
        public List<ADNetwork> adnetwork;
        public IDNetwork()
        {
            adnetwork = new List<ADNetwork>();
        }
        public void add_adnetwork(int setmp_id,string setname,int setorder)
        {
            ADNetwork  obj = new ADNetwork(setmp_id,setname,setorder);
            // Entries stay in insertion order. The order field is only stored, not used for
            // sorting, and duplicates are accepted.
            adnetwork.Add(obj);
        }
    }
    public class NativeInsterAdOrder
    {
        public IDNetwork idnetowrk;
        public NativeInsterAdOrder()
        {
            idnetowrk = new IDNetwork();
        }
         public void addata(int setmp_id, string setname, int setorder)
         {
            idnetowrk.add_adnetwork(setmp_id, setname, setorder);
  
         }
    }
}
